using UnityEngine;

public class RadarControl : MonoBehaviour
{
	public void activarRadar()
	{
	}

	public void desactivarRadar()
	{
	}
}
