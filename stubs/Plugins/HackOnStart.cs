// Stand-in for the mesh-cutting asset: records the cut and cuts nothing.
using UnityEngine;

public class HackOnStart : MonoBehaviour
{
	public Vector3 lastPoint;
	public Vector3 lastNormal;
	public int cuts;

	public void manual_cutter(Vector3 point, Vector3 normal, float f)
	{
		lastPoint = point;
		lastNormal = normal;
		cuts++;
		Debug.Log(gameObject.name + " cut at " + point);
	}
}
