public class KillZombiesRewardSerializer : PlayerPrefsStringDataSerializer<KillZombiesReward>
{
	private DailyAchievementSerializer dachSerializer = new DailyAchievementSerializer();

	// Only the base fields so far.
	public string Save(KillZombiesReward data)
	{
		return dachSerializer.Save(data);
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
	}
}
