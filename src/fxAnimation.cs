using UnityEngine;

/// <summary>
/// The head-shot effect.
/// </summary>
public class fxAnimation : MonoBehaviour
{
	public void animar(Vector3 position, Vector3 viewerPosition, float scale)
	{
	}
}
