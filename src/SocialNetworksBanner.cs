/*
 * On start, hides the Game Center icon object and shows the two other social network objects.
 */
using UnityEngine;

public class SocialNetworksBanner : MonoBehaviour 
{
    public GameObject gplus;
    public GameObject gpg;
    public GameObject gamecenter_icon;
	// Use this for initialization
	void Start () 
    {
        this.gamecenter_icon.SetActive(false);
        this.gplus.SetActive(true);
        this.gpg.SetActive(true);
	}
	
	
}
