using UnityEngine;

/// <summary>
/// The kill camera of automatic weapons; it flies like BulletwithCam.
/// </summary>
public class BulletSecundariawithCam : BulletwithCam
{
}
