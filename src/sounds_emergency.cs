/*
 * Stops every AudioSource on this object, but not those on its children.
 */
using UnityEngine;

public class sounds_emergency : MonoBehaviour
{
	public void muting()
	{
		foreach (AudioSource sound in GetComponents<AudioSource>())
		{
			sound.Stop();
		}
	}
}
