// Stand-in for UnityEngine.Screen: a 1024×768 screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}
}
