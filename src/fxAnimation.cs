using UnityEngine;

/// <summary>
/// The head-shot effect: shows at a point, facing the player, for a moment.
/// </summary>
public class fxAnimation : MonoBehaviour
{
	public void animar(Vector3 position, Vector3 viewerPosition, float time)
	{
		transform.position = position;
		transform.LookAt(viewerPosition);
		gameObject.SetActive(true);
		CancelInvoke("ocultar");
		Invoke("ocultar", time);
	}

	void ocultar()
	{
		gameObject.SetActive(false);
	}
}
