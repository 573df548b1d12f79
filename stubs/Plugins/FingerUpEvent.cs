// Stand-in for FingerGestures' event of a finger lifting: the finger it is about.
public class FingerUpEvent
{
	public FingerGestures.Finger Finger;
}
