using UnityEngine;

public class bonusbox : MonoBehaviour
{
	public void activarCaja(Vector3 direction, Vector3 point)
	{
	}
}
