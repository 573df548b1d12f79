using UnityEngine;

/// <summary>
/// The chosen mission; the menu sets these before the mission scene loads.
/// </summary>
public static class LoadMission
{
	public static int mission_map;
	public static int mission_type;
	public static int number_mission;
	public static int last_type_mission_selected;

	public static int mission_zombies_objetive;
	public static int human_died_permitted;
	public static float mission_recomended_power;
	public static float mission_recomended_stability;
	public static float mission_recomended_zoom;
	public static int mission_recomended_capacity;

	public static int SpawnPlayerID;
	public static Vector3 initialrotation;
	public static float initialposXoffset;
	public static int helicopter;
	public static int CarPathId;
	// "sunny", "night" or "rain"; null leaves the scene's light as it is.
	public static string weather;

	// A lent weapon replaces the player's own for this mission.
	public static bool armamento_especifico;
	public static int temporal_arma_cedida_id;

	/// <summary>
	/// Saves the next mission of this map and type as unlocked; a higher one saved before stays.
	/// </summary>
	public static void unlock_next_mission()
	{
		string key = "mission_unlocked_" + mission_map + "_" + mission_type;
		if (SaveLoadData.loadInt(key, 1) < number_mission + 1)
		{
			SaveLoadData.saveInt(key, number_mission + 1, true);
		}
	}
}
