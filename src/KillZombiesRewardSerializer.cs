public class KillZombiesRewardSerializer : PlayerPrefsStringDataSerializer<KillZombiesReward>
{
    private DailyAchievementSerializer dachSerializer = new DailyAchievementSerializer();

    public string Save(KillZombiesReward data)
    {
        string dachSerialized = dachSerializer.Save(data);
        // Appends the target and count to the base string, e.g. "base;5;2" for target 5, 2 killed.
        return string.Format("{0};{1};{2}", dachSerialized, data.NumZombiesToKill, data.ZombiesKilled);
    }

    public KillZombiesReward Load(string source)
    {
        KillZombiesReward reward = new KillZombiesReward();
        Load(source, ref reward);
        return reward;
    }

    public void Load(string source, ref KillZombiesReward data)
    {
        DailyAchievement dachRef = data;
        dachSerializer.Load(source, ref dachRef);

        // Fields 5 and 6 follow five base fields.
        string[] split = source.Split(';');
        data.NumZombiesToKill = int.Parse(split[5]);
        data.ZombiesKilled = int.Parse(split[6]);
    }
}
