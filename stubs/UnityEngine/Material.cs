// Stand-in for UnityEngine.Material: holds its texture.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
	}
}
