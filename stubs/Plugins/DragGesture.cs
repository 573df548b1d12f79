// Stand-in for FingerGestures' drag gesture: its state and where the finger started and last moved.
using UnityEngine;

public class DragGesture
{
	public GestureRecognitionState State;
	public Vector2 StartPosition;
	public Vector2 DeltaMove;
}
