using UnityEngine;

/// <summary>
/// The pause panel: game time stops while it is open.
/// </summary>
public class ControlPause : MonoBehaviour
{
	public Camera uicamera;

	void Start()
	{
		Time.timeScale = 0f;
	}

	void resume()
	{
		Time.timeScale = DeadHunter.TimeScaleGame;
		Destroy(gameObject);
	}
}
