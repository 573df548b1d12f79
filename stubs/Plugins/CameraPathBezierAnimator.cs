// Stand-in for the Camera Path asset's animator: keeps the path's length; no path is rebuilt.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public float pathTime;

	public void Play()
	{
		Debug.Log(gameObject.name + " plays its camera path (" + pathTime + " s)");
	}
}
