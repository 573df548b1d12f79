// Stand-in for the Shadow Volumes asset's source: holds the shadow colour, draws nothing.
using UnityEngine;

public class ShadowVolumeSource : MonoBehaviour
{
	public Color ShadowColor;
}
