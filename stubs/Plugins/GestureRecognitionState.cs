// Stand-in for FingerGestures' gesture states: the ones the game tests.
public enum GestureRecognitionState
{
	Started,
	InProgress,
	Failed,
	Ended
}
