/*
 * Drives a projectile with its own follow camera: it tweens the object to targetpoint over
 * lifeTime, spins the bullet mesh, and drops Time.timeScale to 0.4 for slow motion. Once lifeTime
 * has passed or the bullet is within 2 units of distance, it hides the bullet, can fly on toward
 * nexttarget, tells bulletCam to stop after CamTime, and later restores time scale 1. The missile
 * variant starts with its camera off and waits for activateCam.
 */
using UnityEngine;

public class BulletwithCam : MonoBehaviour {
	
	public bool isMisil;
	public GameObject misilTrigger_prefab;
	
	public Camera MainCam;
	public float speed=50;
	public Transform bulletobj;
	public Transform zombieobj;
	Transform tr;
	public float lifeTime=0.5f;
	public float CamTime=1.5f;
	Vector3 initialpoint;
	public Vector3 targetpoint;
	float spawnTime;
	public PersonControl2 zombiecontrol;

	public Vector3 newtargetpoint;
	public Transform bulletCam;
	Vector3 initialCamPos;
	public float distance;
	public float ActualDistance=-1;
	bool iscamseparated;
	public GameObject trails;
	
	public Camera nexttarget;
	public AudioSource soundfx;
	public bool isActive=true;
	public GameObject efectoaire;
	void Awake () {
		
		// A missile with a camera stays idle and unseen until activateCam is called.
		if (MainCam && isMisil)
		{
			MainCam.enabled=false;
			isActive=false;
			trails.SetActive(false);
		}
	}
	
	public void activateCam()
	{
		Debug.Log("activa misil");
		disparo();
		Time.timeScale=1;
		trails.SetActive(true);
		// With lifeTime 0.5, the camera switches on at 0.25 and the object is removed at 0.5.
		Invoke("activateCam2", lifeTime*.5f);
		Invoke("destroyCam", lifeTime);
	}
	void activateCam2()
	{
		Time.timeScale=0.4f;
		MainCam.enabled=true;
	}
	void destroyCam()
	{
		if (misilTrigger_prefab)
		{
			// Spawns the optional prefab at the impact point before time scale is reset and the
			// object is destroyed.
			Instantiate(misilTrigger_prefab, targetpoint, Quaternion.identity);
		}
		destroyobject();
		Destroy(this.gameObject);
	}
	void Start () {
		tr= this.transform;
		// Without a camera the shot fires right away in slow motion.
		if (!MainCam)
		{
			Time.timeScale = 0.4f;
			disparo();
		}
	}
	
	void OnUpdateTimeScale(float newtimescale)
	{
		Time.timeScale=newtimescale;
	}
	
	void disparo()
	{
		initialpoint = tr.position;
		spawnTime = Time.time;
		if (soundfx)
		{
			soundfx.volume=DeadHunter.effects_volumen;
			// Sound waits until just after arrival, e.g. lifeTime 0.5 gives a 0.7 delay, but never
			// less than 0.1.
			float soundDelay = Mathf.Max(0.1f, lifeTime+0.2f);
			soundfx.PlayDelayed(soundDelay);
		}
		iTween.MoveTo(this.gameObject, iTween.Hash("position",targetpoint, "time",lifeTime, "delay",0.1f,   "easetype", "linear" ));
	}
	void changeFoV()
	{
	}
	void Update () {
		if (isActive)
		{
			bulletobj.Rotate(Vector3.forward, -15);
			if (!nexttarget)
				this.transform.LookAt(targetpoint);
			ActualDistance = Vector3.Distance(tr.position, initialpoint);
			 if (ActualDistance+ 2 >=distance && iscamseparated)
				{
				}
			// Example: distance 100 triggers once ActualDistance reaches 98, even before lifeTime
			// runs out.
			if (Time.time > spawnTime + lifeTime || ActualDistance+ 2 >=distance  )
			{
				// iscamseparated makes this hand-off run only once.
				if (!iscamseparated)
				{
					iscamseparated = true;
					bulletobj.renderer.enabled=false;
					if (efectoaire) efectoaire.SetActive(false);
					if (nexttarget)
					{
						Debug.Log("NEXT TARGET!!!!!!");
						// Doubling gives the camera time for the one-second move to nexttarget.
						CamTime*=2;
						iTween.MoveTo(this.gameObject, iTween.Hash("position",nexttarget.transform.position, "time",1, "delay",0.1f,   "easetype", "linear" ));		
						iTween.RotateTo(this.gameObject, iTween.Hash("rotation",nexttarget.transform, "time",0.5f, "delay",0.1f, "easetype", iTween.EaseType.easeInOutQuad));
					}					
					bulletCam.SendMessage("destroyOnTime", CamTime);
					trails.SetActive(false);
					speed=0;
					Invoke("destroyobject", CamTime);
				}
			}
		}
	}
	void destroyobject()
	{
		Time.timeScale = 1f;
	}
}
