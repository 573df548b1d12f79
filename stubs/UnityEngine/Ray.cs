// Stand-in for UnityEngine.Ray: an origin and a direction.
namespace UnityEngine
{
	public struct Ray
	{
	}
}
