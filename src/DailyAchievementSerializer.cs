/*
 * Turns a DailyAchievement into a semicolon-separated string and back, in the field order UUID,
 * ID, RewardName, Prize, PrizeTook. AchType is not written, so the caller has to store the type on
 * its own.
 */
using UnityEngine;

public class DailyAchievementSerializer : PlayerPrefsStringDataSerializer<DailyAchievement> {

    public string Save(DailyAchievement data)
    {
        // For example, UUID 7, ID 2, "gold", 10 and a taken prize give "7;2;gold;10;1".
        return string.Format("{0};{1};{2};{3};{4}",
            data.UUID,
            data.ID,
            data.RewardName,
            data.Prize,
            data.PrizeTook ? 1 : 0);
    }

    public DailyAchievement Load(string source)
    {
        DailyAchievement data = new DailyAchievement();
        Load(source, ref data);
        return data;
    }

    public void Load(string source, ref DailyAchievement data)
    {
        string[] splitData = source.Split(';');

        data.UUID = int.Parse(splitData[0]);
        data.ID = int.Parse(splitData[1]);
        data.RewardName = splitData[2];
        data.Prize = int.Parse(splitData[3]);
        // Any stored value other than 1 reads as false.
        data.PrizeTook = int.Parse(splitData[4]) == 1;
    }
}
