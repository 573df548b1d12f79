// Stand-in for the Facebook sign-in panel: reports when its object is enabled or disabled; no sign-in.
using UnityEngine;

public class FBPanelUI : MonoBehaviour
{
	public event System.Action<bool> OnEnabled;

	void OnEnable()
	{
		if (OnEnabled != null)
			OnEnabled(true);
	}

	void OnDisable()
	{
		if (OnEnabled != null)
			OnEnabled(false);
	}
}
