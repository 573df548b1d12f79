using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The car of a car mission: it drives straight ahead once the game starts, with its engine sound
/// on its own AudioSource.
/// </summary>
public class AICar : MonoBehaviour
{
	// Zombies that climbed aboard
	public List<PersonControl2> zombies_subidos = new List<PersonControl2>();
	public float speed = 10f;
	bool driving;
	float factor = 1f;

	void Update()
	{
		if (driving)
		{
			transform.position += transform.forward * speed * factor * Time.deltaTime;
		}
	}

	public void start_audio()
	{
		GetComponent<AudioSource>().Play();
	}

	public void start_car_game()
	{
		driving = true;
	}

	public void audio_slowly_off()
	{
		iTween.AudioTo(gameObject, iTween.Hash("volume", 0, "time", 2));
	}

	public void stop_car()
	{
		driving = false;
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
