using UnityEngine;

/// <summary>
/// A daily achievement with an object to use, a target and a count of times used.
/// </summary>
public class ObjectUsedReward : DailyAchievement
{
    public string ObjectName { get; set; }
    public int NumTimesToUse { get; set; }
    public int TimesUsed { get; set; }
}
