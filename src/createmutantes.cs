using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns the characters and manages the scene around them.
/// </summary>
public class createmutantes : MonoBehaviour
{
	public List<Transform> dogstr = new List<Transform>();
	public List<dogControl> dogs_controls = new List<dogControl>();

	public void activarZombies()
	{
	}

	public void findejuego()
	{
	}

	public void freezeSceneAnimations()
	{
	}

	public void unfreezeSceneAnimations()
	{
	}

	public void freezeAllanimations()
	{
	}

	public void UnfreezeAllanimations()
	{
	}

	public void UpdateSpeedAllanimations(bool slow)
	{
	}

	public void freeze_rain()
	{
	}

	public void UNfreeze_rain()
	{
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
}
