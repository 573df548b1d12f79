using UnityEngine;

/// <summary>
/// The helicopter of a helicopter mission: helicopter_obj flies a steady circle once the game
/// starts, with its rotor sound on this object's AudioSource.
/// </summary>
public class HelicopterController : MonoBehaviour
{
	public GameObject helicopter_obj;
	public float speed = 5f;
	// Degrees a second
	public float turn = 10f;
	bool flying;
	float factor = 1f;

	void Update()
	{
		if (flying)
		{
			helicopter_obj.transform.Rotate(0f, turn * factor * Time.deltaTime, 0f);
			helicopter_obj.transform.position += helicopter_obj.transform.forward * speed * factor * Time.deltaTime;
		}
	}

	public void start_audio()
	{
		GetComponent<AudioSource>().Play();
	}

	public void start_helicopter_game()
	{
		flying = true;
	}

	public void audio_slowly_off()
	{
		iTween.AudioTo(gameObject, iTween.Hash("volume", 0, "time", 2));
	}

	public void stop_helicopter()
	{
		flying = false;
	}

	public void slowmotion_ON()
	{
		factor = DeadHunter.spanky_slowmotion;
	}

	public void slowmotion_OFF()
	{
		factor = 1f;
	}
}
