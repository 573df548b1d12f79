/*
 * Lets finger drags rotate the camera and slides it sideways while a move command is active.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	Camera mycam;
	int ismove=0;
	bool isfingerdown;
	Vector2 initialpos;
	public Vector2 stability = new Vector2(0.5f,0.5f);
	void Start () {
		mycam= this.GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		if (ismove!=0)
		{
			// Moves 0.1 world units per frame along x, in the direction of ismove.
			transform.position+= new Vector3(0.1f*ismove,0,0);
		}
	}
	
	void OnFingerDown (FingerDownEvent e) {
		initialpos = e.Finger.StartPosition;
		Debug.Log("finger:"+initialpos);
	}
     void OnFingerUp (FingerUpEvent e) {
	}
	
	void OnFingerMove (FingerMotionEvent e) {
		float multiplyer = 0.2f;
		// Zoomed view turns eight times slower for finer aiming.
		if (DeadHunter.iszoom)
			multiplyer = 0.025f;
		
			mycam.transform.Rotate(Vector3.left, e.Finger.DeltaPosition.y*multiplyer);
			mycam.transform.Rotate(Vector3.up, e.Finger.DeltaPosition.x*multiplyer);
			// Clears roll so that pitch and yaw rotations do not tilt the horizon.
			mycam.transform.eulerAngles = new Vector3(mycam.transform.eulerAngles.x, mycam.transform.eulerAngles.y, 0);
	}
	void StartMoveLeft()
	{
		ismove=-1;
	}
	void StartMoveRight()
	{
		ismove=1;
	}
	void StopMove()
	{
		ismove=0;
	}
}
