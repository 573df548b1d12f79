// Stand-in for UnityEngine.Animation: named clips; moves nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Play only reports whether a clip of that name was added and plays nothing, unlike Unity,
	/// which also plays it.
	/// </summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.Find(s => s.name == name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName, clip = clip });
		}

		public bool Play(string animation)
		{
			return this[animation] != null;
		}

		public AnimationState PlayQueued(string animation)
		{
			Play(animation);
			return this[animation];
		}
	}
}
