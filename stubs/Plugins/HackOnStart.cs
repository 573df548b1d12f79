// Stand-in for the mesh-cutting asset: records the cut in the log and cuts nothing.
using UnityEngine;

public class HackOnStart : MonoBehaviour
{
	public void manual_cutter(Vector3 point, Vector3 normal, float f)
	{
		Debug.Log(gameObject.name + " cut at " + point);
	}
}
