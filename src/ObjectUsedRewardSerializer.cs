public class ObjectUsedRewardSerializer : PlayerPrefsStringDataSerializer<ObjectUsedReward>
{
	private DailyAchievementSerializer dachSerializer = new DailyAchievementSerializer();

	// Only the base fields so far.
	public string Save(ObjectUsedReward data)
	{
		return dachSerializer.Save(data);
	}

	public ObjectUsedReward Load(string source)
	{
		ObjectUsedReward reward = new ObjectUsedReward();
		Load(source, ref reward);
		return reward;
	}

	public void Load(string source, ref ObjectUsedReward data)
	{
		DailyAchievement dachRef = data;
		dachSerializer.Load(source, ref dachRef);
	}
}
