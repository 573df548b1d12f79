// Stand-in for UnityEngine.Application: the frame rate asked for.
namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;
	}
}
