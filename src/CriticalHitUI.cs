using UnityEngine;

public class CriticalHitUI : MonoBehaviour
{
	public void show()
	{
	}
}
