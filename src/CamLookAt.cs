/*
 * Turns this object each frame toward a fixed world point while activado is set.
 */
using UnityEngine;

public class CamLookAt : MonoBehaviour {
		
	public bool activado;
	public Vector3 target;
	Transform tr;
	
	private float cameraSmoothing = 5f;
	public Vector3 currentCameraOffset = Vector3.zero;
	void Start () {
		tr = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (activado)
			tr.LookAt(target);
	}
}
