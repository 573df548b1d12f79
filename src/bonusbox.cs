using UnityEngine;

/// <summary>
/// A box of the bonus mode: a hit opens it and adds its bonus to the saved count named by bonus.
/// </summary>
public class bonusbox : MonoBehaviour
{
	public string bonus = "bullets_hollow";
	public int amount = 1;

	public void activarCaja(Vector3 direction, Vector3 point)
	{
		SaveLoadData.saveIntIncremental(bonus, amount);
		Object.FindObjectOfType<AutoFireCS>().update_powers_from_secretbox();
		gameObject.SetActive(false);
	}
}
