// Stand-in for UnityEngine.AudioClip: a blank placeholder sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
