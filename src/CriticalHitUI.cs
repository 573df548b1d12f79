using UnityEngine;

/// <summary>
/// The critical-hit sign, shown for a second.
/// </summary>
public class CriticalHitUI : MonoBehaviour
{
	public void show()
	{
		gameObject.SetActive(true);
		CancelInvoke("hide");
		Invoke("hide", 1f);
	}

	void hide()
	{
		gameObject.SetActive(false);
	}
}
