// Stand-in for the FingerGestures samples' base: shows the sample's help text as one console line.
using UnityEngine;

public class SampleBase : MonoBehaviour
{
	protected virtual string GetHelpText() { return ""; }

	void Start()
	{
		string help = GetHelpText();
		if (!string.IsNullOrEmpty(help))
			Debug.Log(help);
	}
}
