// Stand-in for UnityEngine.Texture: a blank placeholder image.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
