// Stand-in for the ad service: logs that an ad would show and shows none.
using UnityEngine;

public class AdTool
{
	public enum AdShowType { FullAdMain }

	public static readonly AdTool Instance = new AdTool();

	public void showFullScreenAdDelay(AdShowType type, float delay)
	{
		Debug.Log("Ad " + type + " would show after " + delay + " s (no ads here)");
	}

	public void setPageTimerStart()
	{
	}
}
