// Stand-in for 2D Toolkit's sprite base: holds colour, scale and sprite id, draws nothing.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int spriteId;
}
