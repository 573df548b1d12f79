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
		// Follows the link at its starting offset every frame, without being parented.
		if (linkTransform)  this.mytr.position = linkTransform.position + this.initialpos_diference;
	}
}
