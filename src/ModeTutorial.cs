using UnityEngine;

/// <summary>
/// A tutorial step: shows it with the HUD's buttons off, until its continue message.
/// </summary>
public class ModeTutorial : MonoBehaviour
{
	public tk2dTextMesh texto;
	AutoFireCS autofire;

	public void ActivarTutorialGame(int id)
	{
		autofire = Object.FindObjectOfType<AutoFireCS>();
		autofire.desactivaButtonsTutorial();
		texto.text = LoadLanguage.gettext("TUTORIAL") + " " + id;
		texto.Commit();
	}

	void continuar()
	{
		autofire.ReactivaButtonsTutorial();
		gameObject.SetActive(false);
	}
}
