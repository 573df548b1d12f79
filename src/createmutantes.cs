/*
 * Keeps the scene's characters in persons and applies group changes to them. activarZombies sets
 * status_game to 2 and starts every character, findejuego stops them, the freeze methods halt
 * their walking, speed is scaled for slow motion, and materials are swapped for the spanky and
 * radar looks. Every frame, Update shows a character's warning only while warnings are on and that
 * character is active, alive and within warning_distance of its target.
 * zombieMasPeligrosoParaPerro picks which zombie the dog goes for.
 */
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
	public Material normal_material;
	public Material spanky_material;
	public Material radar_material;
	// A walking zombie this close to its target shows its warning.
	public float warning_distance = 8f;
	/// <summary>
	/// Starts true; desactivar_warnings hides every warning at the next Update.
	/// </summary>
	bool warnings = true;
	public List<Transform> dogstr = new List<Transform>();
	public List<dogControl> dogs_controls = new List<dogControl>();

	public void activarZombies()
	{
		DeadHunter.status_game = 2;
		foreach (PersonControl2 person in persons)
		{
			// Humans are started too, but PersonControl2 only moves characters that are not human.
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
		foreach (PersonControl2 person in persons)
		{
			// Multiplying and then dividing by the same factor restores the speed only when the
			// calls alternate. With a factor of 0.25, a speed of 4 becomes 1 and then 4 again, but
			// two slow calls in a row give 0.25.
			person.actualspeed = slow ? person.actualspeed * DeadHunter.spanky_slowmotion : person.actualspeed / DeadHunter.spanky_slowmotion;
		}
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
		warnings = true;
	}

	public void desactivar_warnings()
	{
		warnings = false;
	}

	public void activarSpankyMatZombies()
	{
		materiales(spanky_material, false);
	}

	public void desactivarSpankyMatZombies()
	{
		materiales(normal_material, false);
	}

	public void activarRadarMatPersons()
	{
		materiales(radar_material, true);
	}

	public void desactivarRadarMatPersons()
	{
		materiales(normal_material, true);
	}

	public PersonControl2 zombieMasPeligrosoParaPerro()
	{
		// The walking zombie closest to its target; one with no target only when none has one.
		PersonControl2 closest = null;
		float best = float.MaxValue;
		foreach (PersonControl2 person in persons)
		{
			float distance = person.targetOfthePerson ? Vector3.Distance(person.tr.position, person.targetOfthePerson.position) : float.MaxValue;
			// Because the comparison is a strict <, a tie keeps the zombie that comes first in
			// persons.
			if (person.isActive && !person.isdead && !person.ishuman && (!closest || distance < best))
			{
				best = distance;
				closest = person;
			}
		}
		// null when no listed character is an active, living zombie.
		return closest;
	}

	public void create_dog_warning()
	{
		Debug.Log(LoadLanguage.gettext("A HELPER DOG IS ON ITS WAY!!"));
	}

	void Update()
	{
		foreach (PersonControl2 person in persons)
		{
			if (person.warning)
			{
				// frozen is not tested, so a frozen zombie still shows its warning while it is
				// near its target.
				person.warning.SetActive(warnings && person.isActive && !person.isdead && person.targetOfthePerson && Vector3.Distance(person.tr.position, person.targetOfthePerson.position) < warning_distance);
			}
		}
	}

	void materiales(Material material, bool humans)
	{
		foreach (PersonControl2 person in persons)
		{
			// humans false changes zombies only, which suits the spanky look; true changes every
			// character, which suits the radar look.
			if (humans || !person.ishuman)
			{
				// Only the Renderer on the object holding PersonControl2 changes, not renderers on
				// its child objects.
				person.renderer.material = material;
			}
		}
	}

	void freeze(bool value)
	{
		foreach (PersonControl2 person in persons)
		{
			// Only sets the flag; PersonControl2.Update skips walking while frozen is true.
			person.frozen = value;
		}
	}
}
