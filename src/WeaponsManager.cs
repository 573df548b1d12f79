/*
 * Load_armas reads the JSON table once into parallel arrays with one slot per weapon id, fills the
 * shop price and currency arrays, and then sets weapons_loaded. select copies one weapon's power,
 * stability, zoom, capacity and automatic flag into the selected_actual fields, either for
 * id_arma_selected or for DeadHunter.id_arma_cedida. InstantiateWeapon passes the weapon's prefab
 * string to Resources.Load. Every method after Load_armas indexes its arrays, which stay null
 * until it has run.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// The weapons table from Resources/weapons.json, and the weapons the player carries. Each array
/// is indexed by weapon id, the weapon's position in the table; price and ismoneyorgold are
/// indexed by shop item (12 spanky, 13 hollow, 14 missiles, 16 radar; currency 0 money, 1 gold).
/// </summary>
public static class WeaponsManager
{
	public static bool weapons_loaded;
	/// <summary>
	/// -1 until a weapon is chosen; select needs a valid id, and -1 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static int id_arma_selected = -1;
	public static int id_arma_primaria;
	public static int id_arma_secundaria;

	// The weapon in use
	public static float selected_actual_power;
	public static float selected_actual_stability;
	public static float selected_actual_zoom;
	public static int selected_actual_capacity;
	public static int selected_actual_automatic;

	private static string[] prefab;
	private static float[] power;
	private static float[] stability;
	private static float[] zoom;
	private static int[] capacity;
	public static int[] automatic;
	public static int[] has_mirilla_zoom;
	public static int[] is_primary;
	public static float[] pulso;
	public static Vector3[] stability_amplitude;
	public static int[] zoom_min;
	public static float[] time_next_recarga;
	public static int[] tipo_recarga;
	public static float[] time_next_fire;
	public static float[] criticalhit_rate;
	public static float[] forceShoot;

	public static int[] price;
	public static int[] ismoneyorgold;

	public static void Load_armas()
	{
		// If no TextAsset named weapons is found, the as cast gives null and .text throws
		// NullReferenceException.
		JsonData table = JsonMapper.ToObject((Resources.Load("weapons") as TextAsset).text);
		JsonData weapons = table["weapons"];
		int count = weapons.Count;
		prefab = new string[count];
		power = new float[count];
		stability = new float[count];
		zoom = new float[count];
		capacity = new int[count];
		automatic = new int[count];
		has_mirilla_zoom = new int[count];
		is_primary = new int[count];
		pulso = new float[count];
		stability_amplitude = new Vector3[count];
		zoom_min = new int[count];
		time_next_recarga = new float[count];
		tipo_recarga = new int[count];
		time_next_fire = new float[count];
		criticalhit_rate = new float[count];
		forceShoot = new float[count];
		for (int id = 0; id < count; id++)
		{
			JsonData w = weapons[id];
			prefab[id] = (string)w["prefab"];
			power[id] = number(w["power"]);
			stability[id] = number(w["stability"]);
			zoom[id] = number(w["zoom"]);
			// These fields use LitJson's explicit int cast, which throws InvalidCastException if
			// the JSON holds a value such as 30.0 instead of 30.
			capacity[id] = (int)w["capacity"];
			automatic[id] = (int)w["automatic"];
			has_mirilla_zoom[id] = (int)w["has_mirilla_zoom"];
			is_primary[id] = (int)w["is_primary"];
			pulso[id] = number(w["pulso"]);
			JsonData amplitude = w["stability_amplitude"];
			// Each stability_amplitude must be an array of at least three numbers, read as x, y,
			// z.
			stability_amplitude[id] = new Vector3(number(amplitude[0]), number(amplitude[1]), number(amplitude[2]));
			zoom_min[id] = (int)w["zoom_min"];
			time_next_recarga[id] = number(w["time_next_recarga"]);
			tipo_recarga[id] = (int)w["tipo_recarga"];
			time_next_fire[id] = number(w["time_next_fire"]);
			criticalhit_rate[id] = number(w["criticalhit_rate"]);
			forceShoot[id] = number(w["forceShoot"]);
		}
		JsonData prices = table["price"];
		JsonData currencies = table["ismoneyorgold"];
		price = new int[prices.Count];
		ismoneyorgold = new int[currencies.Count];
		// price and ismoneyorgold are sized separately, so their lengths need not match each other
		// or the weapon count.
		for (int i = 0; i < prices.Count; i++)
		{
			price[i] = (int)prices[i];
		}
		for (int i = 0; i < currencies.Count; i++)
		{
			ismoneyorgold[i] = (int)currencies[i];
		}
		// Set last, so the flag is true only once every entry has parsed.
		weapons_loaded = true;
	}

	// JSON numbers come as int or double.
	private static float number(JsonData value)
	{
		// 2.5 is stored as a double and gives 2.5f; 3 is stored as an int and gives 3f. A number
		// too large for int is held as a long, and the int cast then throws.
		return value.IsDouble ? (float)(double)value : (int)value;
	}

	public static void update_parameters_selected()
	{
		select(id_arma_selected);
	}

	public static void update_parameters_arma_cedida()
	{
		select(DeadHunter.id_arma_cedida);
	}

	/// <summary>
	/// Only these five stats are copied; the other arrays are public and are read by index
	/// directly.
	/// </summary>
	private static void select(int id)
	{
		selected_actual_power = power[id];
		selected_actual_stability = stability[id];
		selected_actual_zoom = zoom[id];
		selected_actual_capacity = capacity[id];
		selected_actual_automatic = automatic[id];
	}

	public static GameObject InstantiateWeapon(int id)
	{
		// If the prefab path is missing, Resources.Load gives null and Object.Instantiate throws
		// ArgumentException.
		return Object.Instantiate(Resources.Load(prefab[id])) as GameObject;
	}
}
