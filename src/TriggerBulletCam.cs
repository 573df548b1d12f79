using UnityEngine;
using System.Collections.Generic;

public class TriggerBulletCam : MonoBehaviour 
{
	public Camera camref_whenzombiemuerde;

	/// <summary>
	/// Parallel with camref: the spawn at index i uses camref[i].
	/// </summary>
	public List<int> spawns_with_camera;
	public List<Camera> camref;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public Camera CameraFromSpawn(int id)
	{
		// Unlisted spawns get null.
		if (this.spawns_with_camera.Contains(id))
		{
			return this.camref[this.spawns_with_camera.IndexOf(id)];
		}

		return null;
	}
}
