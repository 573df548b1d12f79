/// <summary>
/// Base record for a daily challenge; the manager always builds one through a reward subclass.
/// </summary>
public class DailyAchievement
{
    // Unique id for all achievements
    public int UUID { get; set; }

    // Unique id for each achievement of this type
    public int ID { get; set; }

    // Daily Achievement Type
    public DailyAchievementType AchType { get; set; }

    // Reward item name
    public string RewardName { get; set; }

    // Gold rewarded
    public int Prize { get; set; }

    // The player took the prize?
    public bool PrizeTook { get; set; }
}
