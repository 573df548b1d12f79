/*
 * Serializes a TimesPlayedReward as the base daily achievement string, followed by the mission
 * target and the count, separated by semicolons. Both Load overloads let the base serializer fill
 * the shared fields, then parse the two counts themselves.
 */
using System;
using LitJson;

public class TimesPlayedRewardSerializer : PlayerPrefsStringDataSerializer<TimesPlayedReward>
{
    private DailyAchievementSerializer dachSerializer = new DailyAchievementSerializer();

    public string Save(TimesPlayedReward data)
    {
        string dachSerialized = dachSerializer.Save(data);
        return string.Format("{0};{1};{2}", dachSerialized, data.NumMissionsToPlay, data.MissionsPlayed);
    }

    public TimesPlayedReward Load(string source)
    {
        TimesPlayedReward reward = new TimesPlayedReward();

        DailyAchievement dachRef = reward;
        dachSerializer.Load(source, ref dachRef);

        // Indexes 5 and 6 assume the base string splits into exactly five fields. A shorter string
        // throws IndexOutOfRangeException, and a non-number throws in int.Parse.
        string[] split = source.Split(';');

        // Load rest of the achievement
        reward.NumMissionsToPlay = int.Parse(split[5]);
        reward.MissionsPlayed = int.Parse(split[6]);
   
        return reward;
    }

    public void Load(string source, ref TimesPlayedReward data)
    {
        DailyAchievement dachRef = data;
        dachSerializer.Load(source, ref dachRef);

        string[] split = source.Split(';');

        // Load rest of the achievement
        data.NumMissionsToPlay = int.Parse(split[5]);
        data.MissionsPlayed = int.Parse(split[6]);
    }
}
