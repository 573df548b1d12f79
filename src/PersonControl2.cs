using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Controls a zombie or a human, on the root of the character. Once active, a live zombie walks
/// through its waypoints to its target person and bites it once.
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

	// Set by createmutantes: walking, and stopped for a moment.
	public bool isActive;
	public bool frozen;
	// Shown by createmutantes while the zombie nears its target.
	public GameObject warning;
	public float bite_distance = 1f;
	int waypoint;
	// The link being followed, and the poses it was taken from.
	Transform linked;
	Vector3 link_offset;
	Quaternion link_start;
	Quaternion rotation_start;

	void Awake()
	{
		tr = transform;
	}

	void Update()
	{
		// A rider keeps its offset from what carries it, and turns with it when linkRotationBool.
		Transform link = linkMovementBool ? linkMovementTransform : (islinktobarco ? barcotransf : null);
		if (link)
		{
			if (link != linked)
			{
				linked = link;
				link_offset = tr.position - link.position;
				link_start = link.rotation;
				rotation_start = tr.rotation;
			}
			Quaternion turn = linkMovementBool && linkRotationBool ? link.rotation * Quaternion.Inverse(link_start) : Quaternion.identity;
			tr.position = link.position + turn * link_offset;
			tr.rotation = turn * rotation_start;
			return;
		}
		if (!isActive || frozen || isdead || ishuman || !targetOfthePerson)
		{
			return;
		}
		Transform goal = waypoint < waypoints_intermedios.Count ? waypoints_intermedios[waypoint] : targetOfthePerson;
		tr.LookAt(new Vector3(goal.position.x, tr.position.y, goal.position.z));
		tr.position = Vector3.MoveTowards(tr.position, goal.position, actualspeed * Time.deltaTime);
		if (goal != targetOfthePerson)
		{
			if (Vector3.Distance(tr.position, goal.position) < 0.1f)
			{
				waypoint++;
			}
		}
		else if (Vector3.Distance(tr.position, goal.position) <= bite_distance)
		{
			morder();
		}
	}

	// One bite: the bitten human turns into a zombie that counts toward the objective.
	void morder()
	{
		AutoFireCS autofire = Object.FindObjectOfType<AutoFireCS>();
		PersonControl2 human = targetOfthePerson.root.GetComponent<PersonControl2>();
		targetOfthePerson = null;
		autofire.lastzombiemordiendo_pos = tr.position;
		autofire.humano_atacado();
		autofire.activarCamMordido(tr.position);
		if (human && human.ishuman)
		{
			human.ishuman = false;
			human.isobjetive = 1;
			autofire.add_zombie_panels_zombies();
		}
	}

	public void changeSpeedAndAnimation(float speed, float animationSpeed)
	{
		actualspeed = speed;
	}

	public void slowmotion_die()
	{
		isActive = false;
	}

	public void activaBody(float power, float multiplier, Vector3 force, Transform part, Vector3 point, int zone_body)
	{
		damage += power * multiplier;
		if (damage >= damage_objetive)
		{
			isdead = true;
		}
	}
}
