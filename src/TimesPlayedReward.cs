/*
 * Daily achievement that also stores a mission target and the missions played.
 */
using UnityEngine;

public class TimesPlayedReward : DailyAchievement
{
    public int NumMissionsToPlay { get; set; }
    public int MissionsPlayed { get; set; }
}
