/*
 * Fades a full-screen black sprite in and out by stepping its alpha every 0.01 seconds with
 * InvokeRepeating; each fade that ends at transparent also turns the camera off.
 */
using UnityEngine;

public class CameraBlack : MonoBehaviour {

	public tk2dSprite blacksprite;
	float coloralpha;
	// Use this for initialization
	void Start () {
	}
	public void activarfromblack()
	{
		camera.enabled=true;
		coloralpha = 1.0f;
		blacksprite.color= new Color(0,0,0,coloralpha);
		this.gameObject.SetActive(true);
		// Starts fully black and clears, then the camera switches off.
		InvokeRepeating("fadetoAlpha", 0.01f,0.01f);
	}

	public void activar()
	{
		camera.enabled=true;
		coloralpha = 0;
		blacksprite.color= new Color(0,0,0,coloralpha);
		this.gameObject.SetActive(true);
		// Goes to black, then fadetoBlack clears back again.
		InvokeRepeating("fadetoBlack", 0.01f,0.01f);
	}
	public void fadetoBlack()
	{
		if (coloralpha<1.0f)
		{
			// 0.025 per step means about 40 steps per full fade.
			coloralpha+=0.025f;
			blacksprite.color= new Color(0,0,0,coloralpha);		
		}
		else
		{
			CancelInvoke("fadetoBlack");
			// Waits 0.2 seconds at full black before clearing.
			InvokeRepeating("fadetoAlpha", 0.2f,0.01f);
		}
	}
	
	void fadetoAlpha()
	{
		if (coloralpha>0)
		{
			coloralpha-=0.025f;
			blacksprite.color= new Color(0,0,0,coloralpha);		
		}
		else
		{	
			CancelInvoke("fadetoAlpha");
			camera.enabled=false;
		}
	}
	public void activar_SLOW()
	{
		Debug.Log("cameraBLACK SLOW!");
		camera.enabled=true;
		coloralpha = 0;
		blacksprite.color= new Color(0,0,0,coloralpha);
		this.gameObject.SetActive(true);
		// This slow fade stays black; it does not clear afterward or turn the camera off.
		InvokeRepeating("fadetoBlackSLOW", 0.01f,0.01f);
	}

	public void fadetoBlackSLOW()
	{
		if (coloralpha<1.0f)
		{
			// 0.005 per step means about 200 steps, five times slower than the normal fade.
			coloralpha+=0.005f;
			blacksprite.color= new Color(0,0,0,coloralpha);		
		}
		else
		{
			CancelInvoke("fadetoBlackSLOW");
		}
	}
	
	public void activarfromblackSLOW()
	{
		camera.enabled=true;
		coloralpha = 1.0f;
		blacksprite.color= new Color(0,0,0,coloralpha);
		this.gameObject.SetActive(true);
		InvokeRepeating("fadetoAlphaSLOW", 0.01f,0.01f);
	}
	
	void fadetoAlphaSLOW()
	{
		if (coloralpha>0)
		{
			coloralpha-=0.005f;
			blacksprite.color= new Color(0,0,0,coloralpha);		
		}
		else
		{	
			CancelInvoke("fadetoAlphaSLOW");
			camera.enabled=false;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
