/// <summary>
/// A daily achievement for killing zombies.
/// </summary>
public class KillZombiesReward : DailyAchievement
{
}
