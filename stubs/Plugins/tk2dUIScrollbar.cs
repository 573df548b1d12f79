// Stand-in for 2D Toolkit's UI scrollbar: a 0..1 value that sends its scroll message when it changes.
using UnityEngine;

public class tk2dUIScrollbar : MonoBehaviour
{
	public GameObject SendMessageTarget;
	public string SendMessageOnScrollMethodName = "";
	float current;

	public float Value
	{
		get { return current; }
		set
		{
			value = Mathf.Clamp01(value);
			if (value == current)
				return;
			current = value;
			if (SendMessageTarget && !string.IsNullOrEmpty(SendMessageOnScrollMethodName))
				SendMessageTarget.SendMessage(SendMessageOnScrollMethodName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
