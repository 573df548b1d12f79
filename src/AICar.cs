using UnityEngine;
using System.Collections.Generic;

public class AICar : MonoBehaviour
{
	// Zombies that climbed aboard
	public List<PersonControl2> zombies_subidos = new List<PersonControl2>();

	public void start_audio()
	{
	}

	public void start_car_game()
	{
	}

	public void audio_slowly_off()
	{
	}

	public void stop_car()
	{
	}

	public void slowmotion_ON()
	{
	}

	public void slowmotion_OFF()
	{
	}
}
