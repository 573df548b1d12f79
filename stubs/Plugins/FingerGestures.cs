// Stand-in for the FingerGestures input asset: follows one finger (the first touch, else the left mouse button) and sends its messages.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
	public class Finger
	{
		public Vector2 StartPosition;
		public Vector2 Position;
		public Vector2 DeltaPosition;
		internal bool WentDown, Moved, WentUp;
		bool down;

		// Reads this frame's input once. A finger that shows up already moving goes down first,
		// and one that disappears without an Ended phase is lifted.
		internal void Read()
		{
			WentDown = Moved = WentUp = false;
			TouchPhase phase;
			Vector2 position, delta;
			if (Input.touchCount > 0)
			{
				Touch touch = Input.GetTouch(0);
				phase = touch.phase;
				position = touch.position;
				delta = touch.deltaPosition;
			}
			else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
			{
				position = Input.mousePosition;
				phase = Input.GetMouseButtonDown(0) ? TouchPhase.Began : Input.GetMouseButton(0) ? TouchPhase.Moved : TouchPhase.Ended;
				delta = down && phase != TouchPhase.Began ? position - Position : Vector2.zero;
			}
			else
			{
				if (down)
				{
					down = false;
					DeltaPosition = Vector2.zero;
					WentUp = true;
				}
				return;
			}
			if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled)
			{
				if (down)
				{
					down = false;
					Position = position;
					DeltaPosition = delta;
					WentUp = true;
				}
				return;
			}
			if (!down || phase == TouchPhase.Began)
			{
				down = true;
				WentDown = true;
				StartPosition = position - delta;
			}
			Position = position;
			DeltaPosition = delta;
			Moved = delta != Vector2.zero;
		}
	}

	readonly Finger finger = new Finger();

	// Each recognizer reads the input itself.
	public static bool Register(GestureRecognizer recognizer)
	{
		return true;
	}

	void Update()
	{
		finger.Read();
		if (finger.WentDown)
			SendMessage("OnFingerDown", new FingerDownEvent { Finger = finger }, SendMessageOptions.DontRequireReceiver);
		if (finger.Moved)
			SendMessage("OnFingerMove", new FingerMotionEvent { Finger = finger }, SendMessageOptions.DontRequireReceiver);
		if (finger.WentUp)
			SendMessage("OnFingerUp", new FingerUpEvent { Finger = finger }, SendMessageOptions.DontRequireReceiver);
	}
}
