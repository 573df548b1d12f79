/*
 * Trigger that, for two seconds after Start, ties a living player who enters it to linkTransform.
 * It makes an empty marker at the trigger's position, parents it to linkTransform, hands it to the
 * player and turns the collider off.
 */
using UnityEngine;

public class TriggerLinkBarco : MonoBehaviour 
{
	BoxCollider mycollider;
	public Transform linkTransform;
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
		this.mycollider.enabled = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer==13) //playerlayer
		{
			PersonControl2 pc = other.transform.root.GetComponent<PersonControl2>();
            if (pc && !pc.isdead && this.linkTransform)
			{
				GameObject go = new GameObject();
				go.name = "linkbarco";
				go.transform.position = this.transform.position;
				pc.barcotransf = go.transform;
				pc.islinktobarco =true;
				// The new object has no parent, so its root is itself and the marker is parented
				// directly.
				go.transform.root.parent = this.linkTransform;
				this.hidecollider();
			}
           
		}
		
	}
}
