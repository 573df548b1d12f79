// Stand-in for UnityEngine.Renderer: whether an object is drawn, and with what; draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
}
