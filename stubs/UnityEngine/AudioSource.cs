// Stand-in for UnityEngine.AudioSource: what would be playing and how loud; plays nothing.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayDelayed(float delay)
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}
}
