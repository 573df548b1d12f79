using UnityEngine;

public class ControlPause : MonoBehaviour
{
	public Camera uicamera;
}
