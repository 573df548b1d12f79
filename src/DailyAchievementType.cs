/// <summary>
/// Kinds of daily achievement: zombie kills, games played, object use.
/// </summary>
public enum DailyAchievementType
{
	KILL_ZOMBIES,
	TIMES_PLAYED,
	USE_OBJECT
}
