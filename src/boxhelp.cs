using UnityEngine;

/// <summary>
/// A help box on layer 20. While active, a hit pauses play and oldstatus keeps the status to restore.
/// </summary>
public class boxhelp : MonoBehaviour
{
	public bool isActive;
	public int oldstatus;

	public void desactivarCaja(Vector3 direction, Vector3 point, bool lastBullet)
	{
	}
}
