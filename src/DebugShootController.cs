/*
 * Removes this component as soon as it wakes up.
 */
using UnityEngine;



public class DebugShootController : MonoBehaviour
{

    void Awake()
    {
        Destroy(this);
    }
}
