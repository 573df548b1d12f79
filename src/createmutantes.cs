using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns the characters and manages the scene around them.
/// </summary>
public class createmutantes : MonoBehaviour
{
	// The scene's characters, and what else moves in it.
	public List<PersonControl2> persons = new List<PersonControl2>();
	public List<Animation> scene_animations = new List<Animation>();
	public List<GameObject> rain = new List<GameObject>();
	public List<Transform> dogstr = new List<Transform>();
	public List<dogControl> dogs_controls = new List<dogControl>();

	public void activarZombies()
	{
		DeadHunter.status_game = 2;
		foreach (PersonControl2 person in persons)
		{
			person.isActive = true;
		}
	}

	public void findejuego()
	{
		foreach (PersonControl2 person in persons)
		{
			person.isActive = false;
		}
	}

	public void freezeSceneAnimations()
	{
		foreach (Animation anim in scene_animations)
		{
			anim.enabled = false;
		}
	}

	public void unfreezeSceneAnimations()
	{
		foreach (Animation anim in scene_animations)
		{
			anim.enabled = true;
		}
	}

	public void freezeAllanimations()
	{
		freeze(true);
	}

	public void UnfreezeAllanimations()
	{
		freeze(false);
	}

	public void UpdateSpeedAllanimations(bool slow)
	{
	}

	public void freeze_rain()
	{
		foreach (GameObject drops in rain)
		{
			drops.SetActive(false);
		}
	}

	public void UNfreeze_rain()
	{
		foreach (GameObject drops in rain)
		{
			drops.SetActive(true);
		}
	}

	public void activar_warnings()
	{
	}

	public void desactivar_warnings()
	{
	}

	public void activarSpankyMatZombies()
	{
	}

	public void desactivarSpankyMatZombies()
	{
	}

	public void activarRadarMatPersons()
	{
	}

	public void desactivarRadarMatPersons()
	{
	}

	public PersonControl2 zombieMasPeligrosoParaPerro()
	{
		return null;
	}

	public void create_dog_warning()
	{
	}

	void freeze(bool value)
	{
		foreach (PersonControl2 person in persons)
		{
			person.frozen = value;
		}
	}
}
