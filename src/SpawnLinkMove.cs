using UnityEngine;

public class SpawnLinkMove : MonoBehaviour 
{
	public Transform linkTransform;
	private Transform mytr;
	private Vector3 initialpos_diference;

	// Use this for initialization
	void Start ()
	{
		mytr = this.transform;
		if (linkTransform)
		{
			this.initialpos_diference = this.mytr.position - linkTransform.position;
			this.Invoke("outtransform",0.5f);
		}
	}
	void outtransform()
	{
	}
	// Update is called once per frame
	void Update () 
	{
		// Snaps to the link's world position every frame, so this follows it without being
		// parented.
		if (linkTransform)  this.mytr.position = linkTransform.position;
	}
}
