// Stand-in for UnityEngine.Input: what the host fed for this frame (the mouse position stays).
namespace UnityEngine
{
	public static class Input
	{
		static bool mouseDown;
		static bool mouseUp;
		static bool mouseHeld;

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get; private set; }

		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		// The host's one setter: the next frame's touches and mouse; the left button is held from down to up.
		public static void Feed(Vector3 mouse, bool down, bool up, params Touch[] fingers)
		{
			mousePosition = mouse;
			mouseDown = down;
			mouseUp = up;
			mouseHeld = (mouseHeld || down) && !up;
			touches = fingers;
		}

		internal static void EndFrame()
		{
			mouseDown = false;
			mouseUp = false;
			touches = new Touch[0];
		}
	}
}
