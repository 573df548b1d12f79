// Stand-in for FingerGestures' event of a finger touching down: the finger it is about.
public class FingerDownEvent
{
	public FingerGestures.Finger Finger;
}
