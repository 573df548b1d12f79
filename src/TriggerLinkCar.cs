/*
 * Trigger that, within half a second of Start, makes a living player who enters it follow
 * linkTransform's movement, and its rotation when linkRotation is set. When linktoAICar is set, it
 * also adds the player to the AICar's zombies_subidos list. Linking turns the collider off at
 * once.
 */
using UnityEngine;

public class TriggerLinkCar : MonoBehaviour 
{
	[HideInInspector]
	BoxCollider mycollider;
	public Transform linkTransform;
	public bool linkRotation;
	public bool linktoAICar;
	public AICar myAICar;
	
	float timetohide = 0.5f;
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
		// The null check keeps the timed call from throwing on an object without a BoxCollider.
		if (this.mycollider)
			this.mycollider.enabled = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if (other.gameObject.layer==13) //playerlayer
		{
            PersonControl2 pc = other.transform.root.GetComponent<PersonControl2>();
            if (pc && !pc.isdead && this.linkTransform)
			{
				pc.linkRotationBool = this.linkRotation;
				pc.linkMovementTransform = this.linkTransform;
				pc.linkMovementBool = true;
				this.hidecollider();
				
				if(this.linktoAICar)
					this.myAICar.zombies_subidos.Add(pc);
			}
			
		}
		
	}
}
