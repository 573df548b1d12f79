using UnityEngine;

/// <summary>
/// On each body-part collider of a character.
/// </summary>
public class ZombieBodyParameter : MonoBehaviour
{
	public float damage_multiplier = 1f;
	// 1 = head
	public int zone_body;
}
