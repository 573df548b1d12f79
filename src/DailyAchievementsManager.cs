/*
 * Keeps three daily challenges in static state: one kill-zombies, one times-played and one
 * use-object. Each is saved as a type key plus a serialized data string. LoadDailyAchievements
 * restores the saved set or creates a new one. UpdateDailyAchievements replaces the whole set once
 * more than a day of ticks has passed since the saved generation time. Each new achievement takes
 * its UUID from a counter that is written back after every increment.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DailyAchievementsManager {

    /// <summary>
    /// Keys hold the generation time in ticks, the UUID counter, and a type/data pair for each of
    /// slots 1 to 3.
    /// </summary>
    public const string KEY_GENERATED_ACH_DATE = "daily_ach_date";
    public const string KEY_NEXT_ID = "daily_ach_id";
    public const string KEY_ACH1_TYPE = "daily_ach_1_type";
    public const string KEY_ACH2_TYPE = "daily_ach_2_type";
    public const string KEY_ACH3_TYPE = "daily_ach_3_type";
    public const string KEY_ACH1_DATA = "daily_ach_1_data";
    public const string KEY_ACH2_DATA = "daily_ach_2_data";
    public const string KEY_ACH3_DATA = "daily_ach_3_data";
    
    /// <summary>
    /// One day is 864,000,000,000 ticks, and this is the regeneration threshold.
    /// </summary>
    private const long TIMESPAN = TimeSpan.TicksPerDay;
    
    private static int nextId = 0;
    /// <summary>
    /// The list order matches the keys: index 0 is kill zombies, 1 is times played and 2 is object
    /// used.
    /// </summary>
    private static List<DailyAchievement> currentAchs = new List<DailyAchievement>();
    private static bool initialized = false;

    private static KillZombiesRewardSerializer zombiesAchSerializer = new KillZombiesRewardSerializer();
    private static TimesPlayedRewardSerializer timesAchSerializer = new TimesPlayedRewardSerializer();
    private static ObjectUsedRewardSerializer objectAchSerializer = new ObjectUsedRewardSerializer();
    
    public static bool Initialized
    {
        get { return initialized; }
        set { initialized = value; }
    }
    
    // Call it only once on game launch
    public static void LoadDailyAchievements()
    {
        // Get last created UUID
        nextId = SaveLoadData.loadInt(KEY_NEXT_ID, 0);
        
        // Only the slot 1 type key is checked. Its presence is taken to mean that all three slots
        // were saved together.
        if (!SaveLoadData.exist(KEY_ACH1_TYPE))
        {
            createAchievements();
        }
        else
        {
            currentAchs = new List<DailyAchievement>
            {
                loadAchievement(KEY_ACH1_TYPE, KEY_ACH1_DATA),
                loadAchievement(KEY_ACH2_TYPE, KEY_ACH2_DATA),
                loadAchievement(KEY_ACH3_TYPE, KEY_ACH3_DATA)
            };
        }

        initialized = true;
    }

    public static void UpdateDailyAchievements()
    {
        // Compare save date with actual date
        long elapsedTicks = (DateTime.Now.Ticks - SaveLoadData.LoadLong(KEY_GENERATED_ACH_DATE, 0L));

        // Compare the time span with constant (today timespan > 24 hours)
        if (elapsedTicks > TIMESPAN)
        {
            // A missing date loads as 0, so elapsedTicks becomes the full current tick count and a
            // new set is always created.
            createAchievements();
        }
    }
    
    private static void createAchievements()
    {
        // Reset current achievements
        currentAchs = new List<DailyAchievement>();

        // This is the pool for the use-object challenge, and one name is picked from it at random.
        var objectUsed = new List<string>
        {
            "radar",
            "hollow",
            "missile",
            "dog",
            "spanky"
        };

        // One challenge of each type
        KillZombiesReward killZombiesReward = createNewZombieReward();
        // The as-casts get the right types because createEmptyAchievement builds the matching
        // subclass for each type.
        TimesPlayedReward timesPlayedReward = createEmptyAchievement(DailyAchievementType.TIMES_PLAYED) as TimesPlayedReward;
        timesPlayedReward.NumMissionsToPlay = 3;
        ObjectUsedReward objectUsedReward = createEmptyAchievement(DailyAchievementType.USE_OBJECT) as ObjectUsedReward;
        // The int overload of Random.Range excludes its upper bound, so the index is 0 to 4.
        objectUsedReward.ObjectName = objectUsed[UnityEngine.Random.Range(0, objectUsed.Count)];
        objectUsedReward.NumTimesToUse = 1;
        currentAchs.Add(killZombiesReward);
        currentAchs.Add(timesPlayedReward);
        currentAchs.Add(objectUsedReward);

        saveAchievement(KEY_ACH1_TYPE, KEY_ACH1_DATA, DailyAchievementType.KILL_ZOMBIES, zombiesAchSerializer.Save(killZombiesReward));
        saveAchievement(KEY_ACH2_TYPE, KEY_ACH2_DATA, DailyAchievementType.TIMES_PLAYED, timesAchSerializer.Save(timesPlayedReward));
        saveAchievement(KEY_ACH3_TYPE, KEY_ACH3_DATA, DailyAchievementType.USE_OBJECT, objectAchSerializer.Save(objectUsedReward));
        // The generation time is written last, after all three slots. It marks the start of the
        // next day-long window.
        SaveLoadData.saveLong(KEY_GENERATED_ACH_DATE, DateTime.Now.Ticks, true);
    }

    // The type is saved beside the data, so that a later launch picks the serializer.
    private static void saveAchievement(string typeKey, string dataKey, DailyAchievementType type, string data)
    {
        SaveLoadData.saveInt(typeKey, (int)type, false);
        SaveLoadData.saveString(dataKey, data, false);
    }

    private static DailyAchievement loadAchievement(string typeKey, string dataKey)
    {
        // A missing type loads as 0 and missing data as an empty string. Any type value outside
        // the three handled cases throws in deserializeReward.
        return deserializeReward((DailyAchievementType)SaveLoadData.loadInt(typeKey, 0), SaveLoadData.loadString(dataKey, ""));
    }
    
    private static DailyAchievement createEmptyAchievement(DailyAchievementType type)
    {
        DailyAchievement achievement = null;
        switch (type)
        {
            case DailyAchievementType.KILL_ZOMBIES:
                achievement = new KillZombiesReward();
                break;
            case DailyAchievementType.TIMES_PLAYED:
                achievement = new TimesPlayedReward();
                break;
            case DailyAchievementType.USE_OBJECT:
                achievement = new ObjectUsedReward();
                break;
            default:
                throw new Exception("Invalid daily achievement type");
        }

        // The increment happens after the value is used: with nextId 5, the achievement gets UUID
        // 5 and 6 is saved.
        achievement.UUID = nextId++;
        // Every new achievement is rewarded 10 gold.
        achievement.RewardName = "gold";
        achievement.Prize = 10;
        SaveLoadData.saveInt(KEY_NEXT_ID, nextId, false);
        
        return achievement;
    }
    
    private static KillZombiesReward createNewZombieReward()
    {
        KillZombiesReward killZombiesReward = createEmptyAchievement(DailyAchievementType.KILL_ZOMBIES) as KillZombiesReward;

        // The upper bound is excluded, so the target is 2 to 9 zombies.
        killZombiesReward.NumZombiesToKill = UnityEngine.Random.Range(2, 10);
        
        return killZombiesReward;
    }
    
    private static DailyAchievement deserializeReward(DailyAchievementType type, string data)
    {
        switch (type)
        {
            // Each type's string is read back with the same serializer instance that
            // createAchievements used to write it.
            case DailyAchievementType.KILL_ZOMBIES:
                return zombiesAchSerializer.Load(data);
            case DailyAchievementType.TIMES_PLAYED:
                return timesAchSerializer.Load(data);
            case DailyAchievementType.USE_OBJECT:
                return objectAchSerializer.Load(data);
            default:
                throw new Exception("Invalid daily reward type");
        }
    }
}
