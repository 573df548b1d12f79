using UnityEngine;

/// <summary>
/// A daily achievement with a zombie target and a count of zombies killed.
/// </summary>
public class KillZombiesReward : DailyAchievement
{
    public int NumZombiesToKill { get; set; }
    public int ZombiesKilled { get; set; }
}
