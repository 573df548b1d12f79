// Stand-in for UnityEngine.AnimationClip: a blank placeholder clip with a length.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
	}
}
