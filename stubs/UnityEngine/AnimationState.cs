// Stand-in for UnityEngine.AnimationState: a clip's state in an Animation; tests true when it exists.
namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;

		public float length { get { return clip.length; } }

		public static implicit operator bool(AnimationState state)
		{
			return state != null;
		}
	}
}
