// Stand-in for UnityEngine.LayerMask: a bit per layer.
namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}
}
