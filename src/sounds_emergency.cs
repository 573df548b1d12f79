using UnityEngine;

public class sounds_emergency : MonoBehaviour
{
	public void muting()
	{
	}
}
