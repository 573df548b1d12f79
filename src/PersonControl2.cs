using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Controls a zombie or a human, on the root of the character.
/// </summary>
public class PersonControl2 : MonoBehaviour
{
	public bool ishuman;
	public int isobjetive;
	public bool isdead;
	// Health: damage builds up until it reaches damage_objetive.
	public float damage;
	public float damage_objetive;
	public bool activar_cam_muerte;

	public Transform tr;
	public float actualspeed;
	public float actual_spawnID;
	public Transform initialpos;
	public Transform targetOfthePerson;
	public List<Transform> waypoints_intermedios = new List<Transform>();

	// Links to a vehicle
	public Transform barcotransf;
	public bool islinktobarco;
	public bool linkRotationBool;
	public Transform linkMovementTransform;
	public bool linkMovementBool;

	public void changeSpeedAndAnimation(float speed, float animationSpeed)
	{
	}

	public void slowmotion_die()
	{
	}

	public void activaBody(float power, float multiplier, Vector3 force, Transform part, Vector3 point, int zone_body)
	{
	}
}
