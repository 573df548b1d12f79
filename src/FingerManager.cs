using UnityEngine;

/// <summary>
/// Routes the finger messages to AutoFireCS as its own raw touch reading would; AutoFireCS reads
/// raw touches only when there is none.
/// </summary>
public class FingerManager : MonoBehaviour
{
	public AutoFireCS myautofire;

	void OnFingerMove(FingerMotionEvent e)
	{
		if (myautofire && !myautofire.is_scroll_zooming)
		{
			myautofire.posX = e.Finger.DeltaPosition.x;
			myautofire.posY = e.Finger.DeltaPosition.y;
		}
	}

	void OnFingerUp(FingerUpEvent e)
	{
		if (myautofire)
		{
			myautofire.posX = 0f;
			myautofire.posY = 0f;
			myautofire.is_scroll_zooming = false;
		}
	}
}
