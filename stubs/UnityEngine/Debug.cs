// Stand-in for UnityEngine.Debug: a message is one console line.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(Convert.ToString(message).Replace("\n", " "));
		}
	}
}
