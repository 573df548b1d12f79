/*
 * Prepares one mission in two stages. Build first writes the chosen mission and fresh counters
 * into the static LoadMission, Metricas, DeadHunter and WeaponsManager fields, then creates the
 * scene objects and registers the prefabs under their Resources paths. Weapon, Person, BulletCam
 * and Hud each build one repeated piece. Player comes last: it makes the camera carrying
 * AutoFireCS, wires every effect template and HUD element into it, and returns it to the caller.
 */
using System.Collections.Generic;
using UnityEngine;
using static SceneParts;

/// <summary>
/// The mission scene as its scene file holds it, with the mission chosen as the menu leaves it: map 2, type 1,
/// mission 1 (no tutorial) from spawn 0 unless others are given, lost at two bitten humans (or as given), out of
/// cutscene mode unless asked, two objective zombies (one walks to the human), a help box, and the saved weapons
/// (the rifle and the pistol by default). The car and the helicopter take part only in a car or helicopter mission.
/// </summary>
public static class MissionScene
{
	/// <summary>
	/// Every static is written before any object is made, so a component that reads LoadMission or
	/// DeadHunter sees this mission. Program.Load may still set CarPathId and helicopter after
	/// Build returns.
	/// </summary>
	public static AutoFireCS Build(int map = 2, int type = 1, int number = 1, int spawn = 0, int humans = 2, bool cutscene = false)
	{
		Host.Clear();
		LoadMission.mission_map = map;
		LoadMission.mission_type = type;
		LoadMission.number_mission = number;
		// The chosen type is written both as the current and as the last selected type.
		LoadMission.last_type_mission_selected = type;
		// Two objective zombies, matching zombie1 and zombie2 made below; the zombies_objetivo
		// counter starts from 0 further down.
		LoadMission.mission_zombies_objetive = 2;
		// humans becomes the allowed number of bitten humans; Program.Load passes 2 when no sixth
		// word is given.
		LoadMission.human_died_permitted = humans;
		LoadMission.SpawnPlayerID = spawn;
		LoadMission.initialposXoffset = 0f;
		LoadMission.initialrotation = Vector3.zero;
		// 0 keeps the helicopter and the car out; Program.Load switches either to 1 afterwards for
		// a helicopter or car mission.
		LoadMission.helicopter = 0;
		LoadMission.CarPathId = 0;
		LoadMission.armamento_especifico = false;
		LoadMission.weather = "sunny";
		LoadMission.mission_recomended_power = 20f;
		LoadMission.mission_recomended_capacity = 5;
		Metricas.played_region = map;
		Metricas.played_type_mission = type;
		Metricas.played_mission_number = number;
		// 0 is none of the playing (2), ended (4) or paused (99) states listed in DeadHunter.
		DeadHunter.status_game = 0;
		DeadHunter.zombies_objetivo = 0;
		DeadHunter.humanos_alcanzados = 0;
		DeadHunter.iszoom = false;
		DeadHunter.es_arma_cedida = false;
		DeadHunter.multiplier_bullet_hollow = 1f;
		DeadHunter.is_ui_window_opened = false;
		DeadHunter.MODE_CUTSCENE = cutscene;
		// Load_armas runs before the ids are read. With nothing saved, the primary is weapon 0 and
		// the secondary weapon 1.
		WeaponsManager.Load_armas();
		WeaponsManager.id_arma_primaria = SaveLoadData.loadInt("id_arma_primaria", 0);
		WeaponsManager.id_arma_secundaria = SaveLoadData.loadInt("id_arma_secundaria", 1);
		WeaponsManager.id_arma_selected = 0;

		// Registers prefabs for weapon ids 0 to 4, one per id. Weapon 3 gets five clips and weapon
		// 4 three, and the first name given is each one's default clip.
		Weapon(0, "idle", "shoot", "recarga_out", "recarga_in");
		Weapon(1, "idle_pistol", "shoot_pistol", "pistol_reload_out", "pistol_reload_in");
		Weapon(2, "idle", "shoot", "recarga_out", "recarga_in");
		Weapon(3, "idle", "shoot", "recarga_bala_out", "recarga_bala", "recarga_bala_in");
		Weapon(4, "idle_rpg", "shoot_rpg", "recarga_rpg");

		// A 200 × 1 × 200 box centred at y -0.5, z 50: its top face lies at y 0 and it spans x
		// -100 to 100 and z -50 to 150.
		Box("ground", null, new Vector3(0f, -0.5f, 50f), new Vector3(200f, 1f, 200f), 0);
		createmutantes mutantes = Add<createmutantes>("createmutantes", null);
		// Each of the three materials gets only a name; every person's renderer starts with
		// normal_material.
		mutantes.normal_material = new Material { name = "normal" };
		mutantes.spanky_material = new Material { name = "spanky" };
		mutantes.radar_material = new Material { name = "radar" };
		// human1 is made first so that zombie1 can take its transform as a target.
		PersonControl2 human = Person(mutantes, "human1", new Vector3(-4f, 0f, 12f), true, null);
		// zombie1 starts at z 40 and walks toward human1 at z 12, with one intermediate waypoint
		// at z 14 on the way.
		Person(mutantes, "zombie1", new Vector3(0f, 0f, 40f), false, human.transform).waypoints_intermedios.Add(Make("waypoint1", null, new Vector3(0f, 0f, 14f)).transform);
		Person(mutantes, "zombie2", new Vector3(6f, 0f, 40f), false, null);
		// The help box sits 4 units up on layer 20, one of the layers in AutoFireCS.HitLayers, so
		// shots can reach it.
		Box("boxhelp", null, new Vector3(0f, 4f, 30f), Vector3.one, 20).gameObject.AddComponent<boxhelp>();
		ModeTutorial tutorial = Add<ModeTutorial>("MODE_TUTORIAL", null);
		tutorial.texto = Add<tk2dTextMesh>("tutorial", tutorial.transform);
		// Registered only after its text mesh child is attached, so the prefab includes it.
		Prefab("Prefabs/MODE_TUTORIAL", tutorial.gameObject);
		Prefab("Prefabs/dog", Add<dogControl>("dog", null).gameObject);
		Prefab("Prefabs/uiIAPurchases", Add<DHStorekit>("uiIAPurchases", null).gameObject);
		RadarControl radar = Add<RadarControl>("radarcells_game", null);
		radar.pantalla = Make("pantalla", radar.transform, Vector3.zero);
		// The radar screen starts hidden.
		radar.pantalla.SetActive(false);
		Prefab("Prefabs/radarcells_game", radar.gameObject);

		Transform spawns = Make("SpawnsPlayer", null, Vector3.zero).transform;
		// Spawn points 0 and 1 sit at y 1.7, the height of a person's head collider. SpawnPlayerID
		// picks between them and defaults to 0.
		Add<SpawnPlayerValues>("spawn0", spawns).transform.position = new Vector3(0f, 1.7f, 0f);
		Add<SpawnPlayerValues>("spawn1", spawns).transform.position = new Vector3(10f, 1.7f, 0f);
		Add<AudioSource>("music", null).loop = true;
		CameraBlack black = Add<CameraBlack>("CameraBlack", null);
		// Every extra camera (CameraBlack, CameraCuerda, both path cameras and the bullet cameras)
		// is disabled when built.
		black.gameObject.AddComponent<Camera>().enabled = false;
		black.blacksprite = Add<tk2dSprite>("black", black.transform);
		Transform paths = Make("PathSpawnsCameras", null, Vector3.zero).transform;
		Add<Camera>("CameraCuerda", paths).enabled = false;
		CameraPathBezierAnimator path = Add<CameraPathBezierAnimator>("PathCamera1", paths);
		path.gameObject.AddComponent<Camera>().enabled = false;
		path.pathTime = 2f;
		CameraPathBezierAnimator heliPath = Add<CameraPathBezierAnimator>("PathCameraHelicopter", paths);
		heliPath.gameObject.AddComponent<Camera>().enabled = false;
		heliPath.pathTime = 2f;
		// AICar.start_audio uses GetComponent<AudioSource>, so the car is built on the AudioSource
		// object itself. It moves only once start_car_game is sent.
		Add<AudioSource>("car", null).gameObject.AddComponent<AICar>().transform.position = new Vector3(30f, 0f, 60f);
		HelicopterController helicopter = Add<HelicopterController>("helicopter", null);
		// HelicopterController.start_audio plays an AudioSource on its own object, so one is added
		// here.
		helicopter.gameObject.AddComponent<AudioSource>();
		// Flight moves and turns helicopter_obj, a child placed 20 up and 10 back, while the
		// controller's root stays still.
		helicopter.helicopter_obj = Make("helicopter_obj", helicopter.transform, new Vector3(0f, 20f, -10f));

		TriggerBulletCam bulletCams = Add<TriggerBulletCam>("TriggerBulletCam", null);
		bulletCams.camref_whenzombiemuerde = Add<Camera>("camref_whenzombiemuerde", bulletCams.transform);
		bulletCams.camref_whenzombiemuerde.enabled = false;
		// spawns_with_camera holds spawn 0, and camref holds a single camera, BulletCam0.
		bulletCams.spawns_with_camera = new List<int> { 0 };
		bulletCams.camref = new List<Camera> { Add<Camera>("BulletCam0", bulletCams.transform) };
		bulletCams.camref[0].enabled = false;

		LightVolumeWeather weather = Add<LightVolumeWeather>("LightVolumeWeather", null);
		weather.trlight = Add<Light>("Light", weather.transform).transform;
		weather.shadow_volume = Add<ShadowVolumeSource>("ShadowVolume", weather.transform);
		// Three weather anchors in the order sunny, night, rain, each with its own light angle set
		// below.
		weather.weathers_pos = new Transform[] { Make("sunny", weather.transform, new Vector3(0f, 50f, 0f)).transform, Make("night", weather.transform, new Vector3(0f, 30f, 20f)).transform, Make("rain", weather.transform, new Vector3(0f, 40f, -20f)).transform };
		weather.weathers_pos[0].eulerAngles = new Vector3(50f, 30f, 0f);
		weather.weathers_pos[1].eulerAngles = new Vector3(20f, 200f, 0f);
		weather.weathers_pos[2].eulerAngles = new Vector3(80f, 0f, 0f);
		Add<FingerManager>("FingerManager", null).gameObject.AddComponent<FingerGestures>();
		// The player is built last and returned as the scene's entry point.
		return Player();
	}

	// A weapon prefab: its clips and the "spawnweapon" point its shots leave from.
	static void Weapon(int id, params string[] clips)
	{
		// Each weapon prefab is a fresh root with 0.5-second clips.
		GameObject weapon = Make("weapon" + id, null, Vector3.zero);
		Clips(weapon, 0.5f, clips);
		// The shot origin sits 0.5 ahead of the weapon's origin along z.
		Make("spawnweapon", weapon.transform, new Vector3(0f, 0f, 0.5f));
		Prefab("Prefabs/Weapons/weapon" + id, weapon);
	}

	// A character: its controller on the root, and head and body colliders on layer 8. A zombie with a
	// target walks to it.
	static PersonControl2 Person(createmutantes mutantes, string name, Vector3 position, bool ishuman, Transform target)
	{
		// Each person joins mutantes.persons in build order: human1, zombie1, zombie2.
		PersonControl2 person = Add<PersonControl2>(name, null);
		mutantes.persons.Add(person);
		person.transform.position = position;
		person.ishuman = ishuman;
		// Zombies are objectives (1) and humans are not (0), which gives the two objectives set in
		// LoadMission.
		person.isobjetive = ishuman ? 0 : 1;
		person.damage_objetive = 50f;
		person.actualspeed = 2f;
		person.gameObject.AddComponent<Renderer>().material = mutantes.normal_material;
		person.warning = Make("warning", person.transform, new Vector3(0f, 2.5f, 0f));
		person.warning.SetActive(false);
		// initialpos is a separate root object at the start point, so it stays where it is while
		// the person moves.
		person.initialpos = Make(name + "_start", null, position).transform;
		person.targetOfthePerson = target;
		// The body box spans y 0.3 to 1.5 and the head box y 1.5 to 1.9, so they meet without
		// overlapping. Both are on layer 8, which HitLayers includes, and the head triples damage.
		ZombieBodyParameter head = Box("head", person.transform, new Vector3(0f, 1.7f, 0f), new Vector3(0.4f, 0.4f, 0.4f), 8).gameObject.AddComponent<ZombieBodyParameter>();
		head.zone_body = 1;
		head.damage_multiplier = 3f;
		Box("body", person.transform, new Vector3(0f, 0.9f, 0f), new Vector3(0.6f, 1.2f, 0.4f), 8).gameObject.AddComponent<ZombieBodyParameter>().damage_multiplier = 1f;
		return person;
	}

	// A bullet that carries a camera to the kill; the missile's camera waits until it is fired.
	static GameObject BulletCam<T>(string path, bool misil) where T : BulletwithCam
	{
		// Substring(8) removes the 8-character "Prefabs/" prefix, so "Prefabs/bulletwithCam" names
		// the object "bulletwithCam". A path shorter than 8 characters throws.
		T bullet = Add<T>(path.Substring(8), null);
		bullet.isMisil = misil;
		bullet.bulletobj = Add<Renderer>("bullet", bullet.transform).transform;
		Camera cam = Add<Camera>("bulletCam", bullet.transform);
		// The camera rides 0.3 above and 1 behind the bullet's origin, and CamBullet is given the
		// bullet model to follow.
		cam.transform.localPosition = new Vector3(0f, 0.3f, -1f);
		cam.gameObject.AddComponent<CamBullet>().bullet = bullet.bulletobj;
		bullet.bulletCam = cam.transform;
		// Only the missile sets its camera as MainCam.
		if (misil)
			bullet.MainCam = cam;
		bullet.trails = Make("trails", bullet.transform, Vector3.zero);
		return Prefab(path, bullet.gameObject);
	}

	/// <summary>
	/// Sprite kinds deriving from tk2dBaseSprite get a BoxCollider and text meshes get a Renderer.
	/// Other types, such as Renderer, the scrollbar or CriticalHitUI, are returned as added.
	/// </summary>
	static T Hud<T>(string name, Transform hud) where T : Component
	{
		T part = Add<T>(name, hud);
		if (part is tk2dBaseSprite)
			part.gameObject.AddComponent<BoxCollider>();
		if (part is tk2dTextMesh)
			part.gameObject.AddComponent<Renderer>();
		return part;
	}

	// The player's camera with AutoFireCS, its weapon holder and hands, and the HUD it drives.
	static AutoFireCS Player()
	{
		// The root carries both the Camera and AutoFireCS, so messages sent to player reach
		// AutoFireCS along with the other components there.
		GameObject player = Make("Player", null, Vector3.zero);
		player.AddComponent<Camera>();
		AutoFireCS a = player.AddComponent<AutoFireCS>();
		a.player = player.transform;
		// Bullets leave 0.5 ahead and 0.2 below the camera; the missile point and the muzzle flash
		// sit 0.1 further ahead.
		a.spawnPoint = Make("spawnPoint", player.transform, new Vector3(0f, -0.2f, 0.5f)).transform;
		a.spawnMisilPoint = Make("spawnMisilPoint", player.transform, new Vector3(0f, -0.2f, 0.6f)).transform;
		a.muzzleFlashFront = Make("muzzleflash", player.transform, new Vector3(0f, -0.2f, 0.6f));
		a.weapon_offset = Make("weapon_offset", player.transform, Vector3.zero).transform;
		// Five 0.3-second weapon-move clips, with weaponChange as the default.
		a.weapon_zoomINOUT = Clips(a.weapon_offset.gameObject, 0.3f, "weaponChange", "weaponMoveStart", "weaponMoveStop", "weaponZoomIN", "weaponZoomOUT");
		a.weapon_models = Make("weapon_models", a.weapon_offset, Vector3.zero);
		// Sixteen 0.5-second hand clips, with idle as the default.
		a.hand_animator = Clips(Make("hands", a.weapon_models.transform, Vector3.zero), 0.5f, "idle", "idle_pistol", "idle_rpg", "shoot_dragunov", "shoot_short", "shoot_pistol", "shoot_rpg", "recarga_dragunov_out", "recarga_dragunov_in", "recarga_bala_out", "recarga_bala_one", "recarga_bala_in", "recarga_pistol_out", "recarga_pistol_in", "recarga_recamara", "recarga_rpg");
		a.disparo_sound = player.AddComponent<AudioSource>();
		// The mask selects layers 0, 8, 11, 12, 14 and 20: 1 + 256 + 2048 + 4096 + 16384 + 1048576
		// = 1071361. It covers the ground, the body colliders and the help box.
		a.HitLayers = (1 << 0) | (1 << 8) | (1 << 11) | (1 << 12) | (1 << 14) | (1 << 20);
		a.CamMordido = Add<Camera>("CamMordido", player.transform);
		a.CamMordido.enabled = false;
		a.CamMordido_obj = a.CamMordido.transform;
		// The missile reuses the BulletwithCam type with misil set, while the secondary bullet
		// uses the BulletSecundariawithCam subclass.
		a.bulletwithCamprefab = BulletCam<BulletwithCam>("Prefabs/bulletwithCam", false);
		a.bulletSecundariawithCamprefab = BulletCam<BulletSecundariawithCam>("Prefabs/bulletSecundariawithCam", false);
		a.MisilwithCamprefab = BulletCam<BulletwithCam>("Prefabs/MisilwithCam", true);
		a.fx_headshot_template = Prefab("Prefabs/fx_headshot", Add<fxAnimation>("fx_headshot", null).gameObject);
		// Prefab returns the same object it registers, so hiding it here hides the registered
		// template.
		a.fx_headshot_template.SetActive(false);
		a.panel_pause_template = Prefab("Prefabs/panel_pause", Add<ControlPause>("panel_pause", null).gameObject);
		a.explosionFX = Prefab("Prefabs/explosion", Make("explosion", null, Vector3.zero));
		a.bloodsplatter = Prefab("Prefabs/blood", Make("blood", null, Vector3.zero));
		// The concrete and glass effects are arrays holding one template each.
		a.concretesplatter = new GameObject[] { Prefab("Prefabs/concrete", Make("concrete", null, Vector3.zero)) };
		a.glassplatter = new GameObject[] { Prefab("Prefabs/glass", Make("glass", null, Vector3.zero)) };
		a.fx_freeze = Make("fx_freeze", null, Vector3.zero);
		a.fx_freeze.SetActive(false);
		a.color_iluminado = new Color32(255, 255, 255, 255);

		Transform hud = Make("HUD", null, Vector3.zero).transform;
		a.cameragui = Add<Camera>("CameraGUI", hud).gameObject;
		a.camara_action_obj = Make("camara_action", hud, Vector3.zero);
		a.camaraUI_actioncam = Add<Camera>("camaraUI_actioncam", hud);
		a.gui_zoom_mirilla = Hud<Renderer>("gui_zoom_mirilla", hud);
		a.gui_mirilla = Hud<Renderer>("gui_mirilla", hud);
		a.gui_mirilla_sprite = Hud<tk2dSprite>("gui_mirilla_sprite", hud);
		a.scrollzoombar = Hud<tk2dUIScrollbar>("scrollzoombar", hud);
		// Moving the zoom scrollbar sends scroll_zoom to the player object.
		a.scrollzoombar.SendMessageTarget = player;
		a.scrollzoombar.SendMessageOnScrollMethodName = "scroll_zoom";
		a.scroolzoomtext = Hud<tk2dTextMesh>("scroolzoomtext", hud);
		a.btn_move_left = Make("btn_move_left", hud, Vector3.zero);
		a.btn_move_right = Make("btn_move_right", hud, Vector3.zero);
		a.btn_cambiarweapon = Make("btn_cambiarweapon", hud, Vector3.zero);
		// Unlike the other buttons made with Make, the weapon switch button gets a collider.
		a.btn_cambiarweapon.AddComponent<BoxCollider>();
		a.btn_recargarmanual = Make("btn_recargarmanual", hud, Vector3.zero);
		a.btn_zoom = Make("btn_zoom", hud, Vector3.zero);
		a.btn_fire = Make("btn_fire", hud, Vector3.zero);
		a.btn_panelbalas = Make("btn_panelbalas", hud, Vector3.zero);
		a.btn_pausa = Make("btn_pausa", hud, Vector3.zero);
		a.btn_extras = Make("btn_extras", hud, Vector3.zero);
		a.gui_bullets_remain = Hud<tk2dTextMesh>("bullets", hud);
		a.button_fire_sprite = Hud<tk2dSprite>("button_fire_sprite", hud);
		a.button_zoom_sprite = Hud<tk2dSprite>("button_zoom_sprite", hud);
		a.button_radar_sprite = Hud<tk2dSlicedSprite>("button_radar_sprite", hud);
		a.button_spanky_sprite = Hud<tk2dSlicedSprite>("button_spanky_sprite", hud);
		a.button_hollowbullets_sprite = Hud<tk2dSlicedSprite>("button_hollowbullets_sprite", hud);
		a.button_dogs_sprite = Hud<tk2dSlicedSprite>("button_dogs_sprite", hud);
		a.zombies_uipanel_obj = Make("zombies_panel", hud, Vector3.zero);
		// The zombie and human counters sit inside their panels, so hiding a panel hides its
		// counter.
		a.zombies_uipanel_counter = Hud<tk2dTextMesh>("zombies", a.zombies_uipanel_obj.transform);
		a.humans_uipanel_obj = Make("humans_panel", hud, Vector3.zero);
		a.humans_uipanel_counter = Hud<tk2dTextMesh>("humans", a.humans_uipanel_obj.transform);
		a.ui_sms = Hud<tk2dTextMesh>("message", hud);
		a.spanky_btn = Make("spanky_btn", hud, Vector3.zero);
		a.bullets_btn = Make("bullets_btn", hud, Vector3.zero);
		a.dog_btn = Make("dog_btn", hud, Vector3.zero);
		a.radar_btn = Make("radar_btn", hud, Vector3.zero);
		// Each power-up button (spanky, hollow bullets, dog, radar) gets a count text, a timer
		// text, a sprite and a sliced background as children.
		a.spankys_text = Hud<tk2dTextMesh>("spankys", a.spanky_btn.transform);
		a.bullets_hollow = Hud<tk2dTextMesh>("hollow_bullets", a.bullets_btn.transform);
		a.dogs_text = Hud<tk2dTextMesh>("dogs", a.dog_btn.transform);
		a.radar_text = Hud<tk2dTextMesh>("radarcells", a.radar_btn.transform);
		a.spankys_timer_text = Hud<tk2dTextMesh>("spanky_timer", a.spanky_btn.transform);
		a.bullets_timer_hollow = Hud<tk2dTextMesh>("hollow_timer", a.bullets_btn.transform);
		a.dogs_timer_text = Hud<tk2dTextMesh>("dog_timer", a.dog_btn.transform);
		a.radar_timer_text = Hud<tk2dTextMesh>("radar_timer", a.radar_btn.transform);
		a.spanky_btn_sprite = Hud<tk2dSprite>("spanky_btn_sprite", a.spanky_btn.transform);
		a.bullets_btn_sprite = Hud<tk2dSprite>("bullets_btn_sprite", a.bullets_btn.transform);
		a.dog_btn_sprite = Hud<tk2dSprite>("dog_btn_sprite", a.dog_btn.transform);
		a.radar_btn_sprite = Hud<tk2dSprite>("radar_btn_sprite", a.radar_btn.transform);
		a.spanky_btn_sprite_bg = Hud<tk2dSlicedSprite>("spanky_btn_sprite_bg", a.spanky_btn.transform);
		a.bullets_btn_sprite_bg = Hud<tk2dSlicedSprite>("bullets_btn_sprite_bg", a.bullets_btn.transform);
		a.dog_btn_sprite_bg = Hud<tk2dSlicedSprite>("dog_btn_sprite_bg", a.dog_btn.transform);
		a.radar_btn_sprite_bg = Hud<tk2dSlicedSprite>("radar_btn_sprite_bg", a.radar_btn.transform);
		a.ui_aceptar_powerup = Make("ui_aceptar_powerup", hud, Vector3.zero);
		a.aceptar_powerup_text = Hud<tk2dTextMesh>("powerup_question", a.ui_aceptar_powerup.transform);
		a.ui_comprar_mas = Make("ui_comprar_mas", hud, Vector3.zero);
		// The buy panel starts hidden, with its icons and texts inside it.
		a.ui_comprar_mas.SetActive(false);
		a.ui_comprar_mas_gold_icon = Make("gold_icon", a.ui_comprar_mas.transform, Vector3.zero);
		a.ui_comprar_mas_money_icon = Make("money_icon", a.ui_comprar_mas.transform, Vector3.zero);
		a.ui_comprar_mas_title = Hud<tk2dTextMesh>("buy_title", a.ui_comprar_mas.transform);
		a.ui_comprar_mas_gold_value = Hud<tk2dTextMesh>("buy_gold", a.ui_comprar_mas.transform);
		a.ui_comprar_mas_money_value = Hud<tk2dTextMesh>("buy_money", a.ui_comprar_mas.transform);
		a.CamMordido_triangle = Make("CamMordido_triangle", hud, Vector3.zero);
		a.CamMordido_triangle.SetActive(false);
		a.criticalhitUI = Hud<CriticalHitUI>("criticalhitUI", hud);
		// CriticalHitUI.show activates this object again.
		a.criticalhitUI.gameObject.SetActive(false);
		a.crosshuman = Make("crosshuman", hud, Vector3.zero);
		return a;
	}
}
