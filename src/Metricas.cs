/*
 * Static fields collect the setup of the mission being played and counts made during it, and
 * sendInitialMissionToFlurry writes the setup fields to the log under the name that formatMission
 * builds. The statistics dictionary is read lazily: the first estadisticas_saveIntIncremental
 * loads it if nothing has loaded it yet, and every increment writes the whole dictionary back.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The mission's figures for analytics, and the lifetime statistics. The statistics are kept
/// apart from the saved game, as one JSON string under the key "estadisticas".
/// </summary>
public static class Metricas
{
	private const string KEY_ESTADISTICAS = "estadisticas";
	private static Dictionary<string, int> estadisticas;
	public static bool estadisticas_fileloaded;

	// The mission played
	public static int played_region;
	public static int played_type_mission;
	public static int played_mission_number;
	public static int played_arma_primaria_usada;
	public static int played_arma_secundaria_usada;
	public static float played_potencia_arma_primaria;
	public static float played_potencia_recomendada;
	public static int played_estabilidad_arma_primaria;
	public static float played_estabilidad_recomendada;
	public static float played_zoom_arma_primaria;
	public static float played_zoom_recomendada;
	public static int played_capacidad_arma_primaria;
	public static int played_capacidad_recomendada;

	// Counted during the mission
	public static int played_balas_primarias_gastadas;
	public static int played_balas_secundarias_gastadas;
	public static int played_disparos_alcanzados_primaria;
	public static int played_disparos_alcanzados_secundaria;
	public static int played_zombies_matados_primaria;
	public static int played_zombies_matados_secundaria;
	public static int played_headshots_primaria;
	public static int played_headshots_secundaria;
	public static int played_bulletshollows_consumidos;
	public static int played_spankys_consumidos;
	public static int played_radar_consumidos;
	public static int played_dogs_consumidos;

	public static void estadisticas_load_from_file()
	{
		// A missing key reads as "{}", an empty dictionary; each stored member must be a whole
		// number to map to int.
		estadisticas = JsonMapper.ToObject<Dictionary<string, int>>(PlayerPrefs.GetString(KEY_ESTADISTICAS, "{}"));
		// The flag stops later increments from reloading, so the dictionary in memory stays the
		// working copy from then on.
		estadisticas_fileloaded = true;
	}

	public static void estadisticas_saveIntIncremental(string key, int delta)
	{
		if (!estadisticas_fileloaded)
		{
			estadisticas_load_from_file();
		}
		int value;
		// TryGetValue leaves value at 0 for a key not yet stored, so the first increment stores
		// delta itself; a stored 3 with delta 2 becomes 5.
		estadisticas.TryGetValue(key, out value);
		estadisticas[key] = value + delta;
		// PlayerPrefs.Save is not called, so the JSON reaches disk when PlayerPrefs next saves,
		// for example on a normal quit.
		PlayerPrefs.SetString(KEY_ESTADISTICAS, JsonMapper.ToJson(estadisticas));
	}

	// Flurry is an outside service: the event is only logged.
	public static void sendInitialMissionToFlurry()
	{
		Debug.Log("Flurry event " + formatMission(played_region, played_type_mission, played_mission_number)
			+ ": weapons " + played_arma_primaria_usada + "/" + played_arma_secundaria_usada
			+ ", power " + played_potencia_arma_primaria + " (recommended " + played_potencia_recomendada + ")"
			+ ", stability " + played_estabilidad_arma_primaria + " (" + played_estabilidad_recomendada + ")"
			+ ", zoom " + played_zoom_arma_primaria + " (" + played_zoom_recomendada + ")"
			+ ", capacity " + played_capacidad_arma_primaria + " (" + played_capacidad_recomendada + ")");
	}

	public static string formatMission(int region, int type, int number)
	{
		// Region 2, type 1, number 5 gives "mission_2_1_5".
		return "mission_" + region + "_" + type + "_" + number;
	}
}
