// Stand-in for UnityEngine.Mesh: only its bounds; it holds no vertices.
namespace UnityEngine
{
	public class Mesh : Object
	{
		public Bounds bounds;

		// With no vertices, the bounds stay as set.
		public void RecalculateBounds()
		{
		}
	}
}
