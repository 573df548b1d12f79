/*
 * Turns this object after each frame's updates to face the assigned camera.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {


	public Transform cam;
	
	Transform tr;
	
	void Start ()
	{
		tr = transform;
	
	}
	
	void LateUpdate () {
	
	if(cam)
		tr.LookAt(cam.transform.position);
	
	}
	
}
