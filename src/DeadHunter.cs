/// <summary>
/// Global game state and tuning values, shared by the menu and the mission.
/// </summary>
public static class DeadHunter
{
	// Game flow. status_game: 2 playing, 4 mission ended, 99 paused by a help box.
	public static int status_game = 0;
	public static bool HasPassFirstWeaponTrialScene = true;
	public static bool MODE_CUTSCENE;
	public static bool MODE_BONUS;
	public static bool MODE_EXTREMEv2;
	public static bool MODE_LEVEL_TEST;
	public static bool iscompleted;
	public static bool is_ui_window_opened;
	public static int tutorial_status;
	public static bool sendGA;
	public static bool ALLOW_LOGGER;

	// Options
	public static float music_volumen = 1f;
	public static float effects_volumen = 1f;
	public static float ejes = 1f;
	public static float move_sensibilidad_default = 1.25f;
	public static bool show_bloodfx = true;
	public static float TimeScaleGame = 1f;

	// Camera. default_cam_size is a field of view.
	public static float default_cam_size = 60f;
	public static float multiplier_cam_size_aditional = 1f;
	public static float min_multiplier_cam_size_aditional = 1f;
	public static float multiplier_cam_size_aditional_forzoom = 1f;
	public static bool iszoom;
	// Turn speed: without a scope a 100-pixel drag turns 100 × 2 × 1.25 × 0.01 = 2.5 degrees.
	public static float factor_desptouchsinzoom = 2f;
	public static float factor_desptouchconzoom = 1f;
	public static float time_desactive_secundary_cams = 2f;

	// Weapons
	public static float stability_max_value = 10f;
	public static float zoom_max_value = 60f;
	public static bool es_arma_cedida;
	public static int id_arma_cedida;
	public static float dispersion_disparo_min = -0.01f;
	public static float dispersion_disparo_max = 0.01f;
	public static float dispersion_arma_min = -0.05f;
	public static float dispersion_arma_max = 0.05f;
	public static float multiplier_bullet_hollow = 1f;
	public static bool CriticalHit;
	public static int MaxlastCriticalHit = 10;
	public static int lastCriticalHit = 10;

	// Mission counters
	public static int disparos;
	public static int zombies_objetivo;
	public static int zombies_died;
	public static int headshots;
	public static bool has_disparado_humano;
	public static string ultimo_humanodisparado;
	public static int humanos_alcanzados;
	public static int safehumans;

	// Power-ups; times are in seconds.
	public static int shop_pack_consumibles_count = 3;
	public static float tiempo_para_consumibles = 30f;
	public static float tiempo_para_radar = 15f;
	public static float action_dog_time_buttonactive = 15f;
	// With the spanky bar, zombies and vehicles move at this part of their speed.
	public static float spanky_slowmotion = 0.25f;
	public static int dogs_for_login_facebook = 3;
	public static int hollowbullets_usados;
	public static int spankys_usados;
	public static int radarcells_usados;
	public static int dogs_usados;
}
