using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The helper dog.
/// </summary>
public class dogControl : MonoBehaviour
{
	public bool isActive;
	public Transform initialpos;
	public Transform targetOfthePerson;
	public List<Transform> waypoints_intermedios = new List<Transform>();
}
