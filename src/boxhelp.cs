using UnityEngine;

/// <summary>
/// A help box on layer 20. While active, a hit pauses play and oldstatus keeps the status to restore.
/// Opened, it adds its bonus to the saved count named by bonus.
/// </summary>
public class boxhelp : MonoBehaviour
{
	public bool isActive = true;
	public int oldstatus;
	public string bonus = "bullets_hollow";
	public int amount = 1;
	public float open_time = 1f;
	bool lastbullet;

	public void desactivarCaja(Vector3 direction, Vector3 point, bool lastBullet)
	{
		if (isActive)
		{
			isActive = false;
			lastbullet = lastBullet;
			Invoke("abrir", open_time);
		}
	}

	// Play resumes, unless the mission ended meanwhile; the reload refused while the box was opening runs now.
	void abrir()
	{
		SaveLoadData.saveIntIncremental(bonus, amount);
		AutoFireCS autofire = Object.FindObjectOfType<AutoFireCS>();
		autofire.update_powers_from_secretbox();
		if (DeadHunter.status_game == 99)
		{
			DeadHunter.status_game = oldstatus;
			if (lastbullet)
			{
				autofire.action_recarga();
			}
		}
		gameObject.SetActive(false);
	}
}
