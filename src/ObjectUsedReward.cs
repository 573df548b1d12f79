/// <summary>
/// A daily achievement for using an object.
/// </summary>
public class ObjectUsedReward : DailyAchievement
{
}
