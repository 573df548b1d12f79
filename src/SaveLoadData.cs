using UnityEngine;

/// <summary>
/// Reads and writes the saved game through PlayerPrefs. With now set, the write reaches disk at once.
/// </summary>
public static class SaveLoadData
{
	public static int loadInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void saveInt(string key, int value, bool now)
	{
		PlayerPrefs.SetInt(key, value);
		if (now)
		{
			PlayerPrefs.Save();
		}
	}

	public static float loadFloat(string key, float defaultValue)
	{
		return PlayerPrefs.GetFloat(key, defaultValue);
	}

	public static void saveFloat(string key, float value, bool now)
	{
		PlayerPrefs.SetFloat(key, value);
		if (now)
		{
			PlayerPrefs.Save();
		}
	}

	public static void saveIntIncremental(string key, int delta)
	{
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + delta);
	}

	public static bool exist(string key)
	{
		return PlayerPrefs.HasKey(key);
	}

	public static string loadString(string key, string defaultValue)
	{
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static void saveString(string key, string value, bool now)
	{
		PlayerPrefs.SetString(key, value);
		if (now)
		{
			PlayerPrefs.Save();
		}
	}

	// PlayerPrefs holds no long, so it is kept as a string.
	public static long LoadLong(string key, long defaultValue)
	{
		return long.Parse(PlayerPrefs.GetString(key, defaultValue.ToString()));
	}

	public static void saveLong(string key, long value, bool now)
	{
		saveString(key, value.ToString(), now);
	}
}
