/*
 * Removes this component as soon as it wakes up.
 */
using UnityEngine;


public class DebugConvertTime : MonoBehaviour
{

    void Awake()
    {
        Destroy(this);
    }

}
