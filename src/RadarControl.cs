using UnityEngine;

/// <summary>
/// The radar held in the hand: its screen shows while it is on, and its off message ends it.
/// </summary>
public class RadarControl : MonoBehaviour
{
	public GameObject pantalla;

	public void activarRadar()
	{
		pantalla.SetActive(true);
	}

	public void desactivarRadar()
	{
		pantalla.SetActive(false);
	}

	void apagar()
	{
		Object.FindObjectOfType<AutoFireCS>().desactivar_radar_from_radar();
	}
}
