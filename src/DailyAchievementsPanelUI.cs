using UnityEngine;

/// <summary>
/// Attached to the challenges panel; Start holds no setup of its own.
/// </summary>
public class DailyAchievementsPanelUI : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    
    }
}
