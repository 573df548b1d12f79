// Stand-in for UnityEngine.Coroutine: a running coroutine.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal float due;
		internal int frame;
	}
}
