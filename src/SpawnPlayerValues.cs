/*
 * Holds per-spawn tuning values set in the Inspector: ranges for Z and X offsets, an X sign, yaw
 * and pitch limits, and a zoom corrector. Start does nothing with them.
 */
using UnityEngine;

public class SpawnPlayerValues : MonoBehaviour 
{
	public bool ladooPuesto;
	public float offsetZ_min;
	public float offsetZ_max;

	public int invertX = 1;
	public float offsetX_min = -3.4f;
	public float offsetX_max = 18.4f;

	public float yaw_min = 75;
	public float yaw_max = 280;
	public float pitch_min = 43;
	public float pitch_max = 350;

	public float corrector_zoom =1.0f;
	// Use this for initialization
	void Start () 
	{
	}
	
}
