using UnityEngine;

/// <summary>
/// Routes the touches; AutoFireCS reads raw touches only when there is none.
/// </summary>
public class FingerManager : MonoBehaviour
{
	public AutoFireCS myautofire;
}
