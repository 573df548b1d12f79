using UnityEngine;

/// <summary>
/// The game's own log.
/// </summary>
public static class ScreenCapture
{
	public static void logger_add_line(string line)
	{
		Debug.Log(line);
	}
}
