/*
 * Loads daily achievements once, if needed, then checks whether a new day's set is due.
 */
using UnityEngine;

public class DailyAchievementsUpdater : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (!DailyAchievementsManager.Initialized)
            DailyAchievementsManager.LoadDailyAchievements();

        DailyAchievementsManager.UpdateDailyAchievements();
    }
}
