// Stand-in for 2D Toolkit's text mesh: Commit() shows the text as one console line.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";

	public void Commit()
	{
		Debug.Log(gameObject.name + ": " + text);
	}
}
