/*
 * Holds a camera at an offset from a bullet and, once told by destroyOnTime, stops following and
 * schedules destroy after the given delay.
 */
using UnityEngine;

public class CamBullet : MonoBehaviour {

	public Transform bullet;
	Vector3 initialpos;
	Transform tr;
	bool isfollow;
	// Use this for initialization
	void Start () {
		tr = transform;
		// The offset is taken once, so it depends on where both objects start.
		initialpos = bullet.position-tr.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (isfollow)
		tr.position = bullet.position+initialpos;
	}
	void changeposition(Vector3 newpos)
	{
		this.transform.position = newpos;
	}
	void destroyOnTime(float counter)
	{
		isfollow= false;
		Invoke("destroy", counter);
	}
	void destroy()
	{
	}
}
