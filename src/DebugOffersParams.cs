/*
 * Awake is empty, so the component adds no behavior here.
 */
using UnityEngine;
using UnityEngine.UI;


public class DebugOffersParams : MonoBehaviour
{

    void Awake()
    {
    }  

}
