using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The helper dog: once active it runs its route, whose last point is the zombie, and holds that
/// zombie when it gets there.
/// </summary>
public class dogControl : MonoBehaviour
{
	public bool isActive;
	public Transform initialpos;
	public Transform targetOfthePerson;
	public List<Transform> waypoints_intermedios = new List<Transform>();
	public float speed = 4f;
	int waypoint;

	void Update()
	{
		if (!isActive || waypoint >= waypoints_intermedios.Count)
		{
			return;
		}
		Transform goal = waypoints_intermedios[waypoint];
		transform.LookAt(new Vector3(goal.position.x, transform.position.y, goal.position.z));
		transform.position = Vector3.MoveTowards(transform.position, goal.position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, goal.position) < 0.1f)
		{
			waypoint++;
			if (waypoint == waypoints_intermedios.Count)
			{
				goal.GetComponent<PersonControl2>().isActive = false;
			}
		}
	}
}
