/// <summary>
/// Serializes an ObjectUsedReward as the DailyAchievementSerializer string followed by three more
/// ';'-separated fields. Load lets the base serializer fill the inherited fields, then parses the
/// three extra fields itself.
/// </summary>
public class ObjectUsedRewardSerializer : PlayerPrefsStringDataSerializer<ObjectUsedReward>
{
    private DailyAchievementSerializer dachSerializer = new DailyAchievementSerializer();

    public string Save(ObjectUsedReward data)
    {
        string dachSerialized = dachSerializer.Save(data);
        // Appends the object, the target and the count, e.g. "base;radar;1;0".
        return string.Format("{0};{1};{2};{3}", dachSerialized, data.ObjectName, data.NumTimesToUse, data.TimesUsed);
    }

    public ObjectUsedReward Load(string source)
    {
        ObjectUsedReward reward = new ObjectUsedReward();
        Load(source, ref reward);
        return reward;
    }

    public void Load(string source, ref ObjectUsedReward data)
    {
        // dachRef refers to the same object as data, so fields the base serializer sets on it show
        // in data.
        DailyAchievement dachRef = data;
        dachSerializer.Load(source, ref dachRef);

        // Fields 5 to 7 follow five base fields.
        string[] split = source.Split(';');
        // ObjectName must not contain ';', or the fields after it shift. A missing field throws
        // IndexOutOfRangeException, and a non-number throws FormatException.
        data.ObjectName = split[5];
        data.NumTimesToUse = int.Parse(split[6]);
        data.TimesUsed = int.Parse(split[7]);
    }
}
