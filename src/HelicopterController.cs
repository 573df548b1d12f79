using UnityEngine;

public class HelicopterController : MonoBehaviour
{
	public GameObject helicopter_obj;

	public void start_audio()
	{
	}

	public void start_helicopter_game()
	{
	}

	public void audio_slowly_off()
	{
	}

	public void stop_helicopter()
	{
	}

	public void slowmotion_ON()
	{
	}

	public void slowmotion_OFF()
	{
	}
}
