/*
 * Rotates the player transform by dragging. With no touches, it uses a left-mouse drag. Otherwise,
 * it uses each moving touch. Drag distance in pixels is scaled by rotateSpeed and frame time into
 * pitch and yaw. Pitch is clamped to plus or minus 80 degrees, and roll is always set to zero.
 */
using UnityEngine;

public class SwipeRotationPlayer : MonoBehaviour 
{
	
	public float rotateSpeed = 100.0f;
	RaycastHit rayHitInfo = new RaycastHit();
	public int invertPitch = 1;
	public bool isMouse =false ;
	bool iniciarmouse=false;
	Vector3 initialmouseposition;
	Ray ray;
	public Transform player;
	float pitch;
    float yaw;
    Vector3 oRotation;

	// Use this for initialization
	void Start ()
	{
	   // Pitch and yaw start from the player's current rotation, so the first drag doesn't snap
	   // it; a pitch above 180 is upwards (340 is -20).
	   this.oRotation = this.player.eulerAngles;
       this.pitch = this.oRotation.x > 180.0f ? this.oRotation.x - 360.0f : this.oRotation.x;
       this.yaw = this.oRotation.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
	// Mouse input is read only when no touch is active, so a touch device never runs both paths in
	// one frame.
	if (Input.touches.Length <=0)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Debug.Log ("press");
				this.iniciarmouse = true;
				this.initialmouseposition = Input.mousePosition;
			}
			if (Input.GetMouseButtonUp(0))
			{
				Debug.Log ("press");
                this.iniciarmouse = false;
				
			}
	        if (this.iniciarmouse )
	        {
				// Pitch changes at half the yaw rate. Example: with rotateSpeed 100, deltaTime
				// 0.02 and a 10-pixel upward move, pitch drops by 10 degrees.
				this.pitch -= (Input.mousePosition.y - this.initialmouseposition.y ) * this.rotateSpeed * this.invertPitch * Time.deltaTime *0.5f;
				this.yaw += (Input.mousePosition.x - this.initialmouseposition.x ) * this.rotateSpeed * this.invertPitch * Time.deltaTime;
				
				this.pitch = Mathf.Clamp(this.pitch, -80.0f, 80.0f);
				this.player.eulerAngles = new Vector3(this.pitch, this.yaw, 0);
				
				// Resetting the anchor makes each frame apply only the movement since the last
				// frame, not the total since the press.
				this.initialmouseposition = Input.mousePosition;
                
			}
	}
		else
		{
			// Every moving touch adds its own delta, so two fingers dragging together turn the
			// player about twice as fast.
			for (int i=0;i<Input.touchCount;++i)
	        {
				if (Input.GetTouch(i).phase != TouchPhase.Began)
				{
					
				}
				if (Input.GetTouch(i).phase != TouchPhase.Ended)
				{
					
				}
					
				if (Input.GetTouch(i).phase == TouchPhase.Moved) 
				{
					this.pitch -= Input.GetTouch(i).deltaPosition.y * this.rotateSpeed * this.invertPitch *Time.deltaTime*0.5f;
					this.yaw += Input.GetTouch(i).deltaPosition.x * this.rotateSpeed * this.invertPitch * Time.deltaTime;
						
						
					this.pitch = Mathf.Clamp(this.pitch, -80.0f, 80.0f);
					this.player.eulerAngles = new Vector3(this.pitch, this.yaw, 0);
				}
					
				if (Input.GetTouch(i).phase == TouchPhase.Stationary) 
				{
					
				}
			}
		}
	}
}
