/*
 * Trigger that, for two seconds after Start, makes a living player who enters it follow
 * linkTransform's movement, and its rotation when linkRotation is set. Linking turns the collider
 * off, so later entries are ignored.
 */
using UnityEngine;

public class TriggerLinkMove : MonoBehaviour 
{
	BoxCollider mycollider;
	public Transform linkTransform;
	public bool linkRotation;
	float timetohide = 2.0f;
	// Use this for initialization
	void Start () 
	{
		this.mycollider = GetComponent<BoxCollider>(); 
		this.Invoke("hidecollider",this.timetohide);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void hidecollider()
	{
		if (this.mycollider)
			this.mycollider.enabled = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer==13) //playerlayer
		{
            // The player component is read from the collider's root object, so a hit on any child
            // collider still finds it.
            PersonControl2 pc = other.transform.root.GetComponent<PersonControl2>();
            if (pc && !pc.isdead && this.linkTransform)
			{
				pc.linkRotationBool = this.linkRotation;
				pc.linkMovementTransform = this.linkTransform;
				pc.linkMovementBool = true;
				this.hidecollider();
			}
          
		}
		
	}
}
