using UnityEngine;

public class ModeTutorial : MonoBehaviour
{
	public void ActivarTutorialGame(int id)
	{
	}
}
