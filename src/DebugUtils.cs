/*
 * Awake is empty, so the component adds no behavior here.
 */
using UnityEngine;
using P31Rest;



public class DebugUtils : MonoBehaviour
{

    void Awake()
    {
    }

}
