// Stand-in for FingerGestures' drag recognizer: a finger that goes down and moves is a drag, Started, InProgress, then Ended when it lifts.
using UnityEngine;

public class DragRecognizer : GestureRecognizer
{
	public event System.Action<DragGesture> OnGesture;
	readonly FingerGestures.Finger finger = new FingerGestures.Finger();
	readonly DragGesture gesture = new DragGesture();
	bool dragging;

	void Update()
	{
		finger.Read();
		if (finger.WentDown)
			dragging = false;
		if (finger.Moved)
		{
			gesture.State = dragging ? GestureRecognitionState.InProgress : GestureRecognitionState.Started;
			gesture.StartPosition = finger.StartPosition;
			gesture.DeltaMove = finger.DeltaPosition;
			dragging = true;
			Raise();
		}
		if (finger.WentUp && dragging)
		{
			// DeltaMove keeps the last move, which the game reads as a flick.
			gesture.State = GestureRecognitionState.Ended;
			dragging = false;
			Raise();
		}
	}

	void Raise()
	{
		if (OnGesture != null)
			OnGesture(gesture);
	}
}
