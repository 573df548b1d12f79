// Stand-in for FingerGestures' recognizer base: each recognizer reads the input itself.
using UnityEngine;

public class GestureRecognizer : MonoBehaviour
{
}
