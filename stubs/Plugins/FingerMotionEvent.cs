// Stand-in for FingerGestures' event of a finger moving: the finger it is about.
public class FingerMotionEvent
{
	public FingerGestures.Finger Finger;
}
