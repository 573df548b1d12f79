/*
 * Runs the first-person shooting scene. Start restores the weapon choice, saved counters, spawn
 * point and camera field of view from static state and saved data. startgame then steps through
 * startgame2 to startgame5 on Invoke delays to play intro camera paths before zombies are
 * activated. Each frame, Update turns touch deltas into pitch and yaw through moveCam, clamped by
 * the spawn's limits, with weapon sway and recoil added. Shots go start_dispara, disparar, then
 * the dispara coroutine, which raycasts, applies damage and critical hits, and may start bullet
 * cameras or call final; reloads run through action_recarga and next_action_recarga. Power-ups run
 * activate_*, then a confirm or purchase window, then activate_powerup and post_activate_*, ended
 * by countdowns that repeat each second; DeadHunter.status_game 2 gates play and 4 marks the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AutoFireCS : MonoBehaviour
{
	private void Start()
	{
		// The pause and extras buttons stay hidden until HasPassFirstWeaponTrialScene is set;
		// creamenufinal branches on the same flag to pick which end menu to build.
		if (!DeadHunter.HasPassFirstWeaponTrialScene)
		{
			this.btn_pausa.SetActive(false);
			this.btn_extras.SetActive(false);
		}
		this.mycreatemutantes = UnityEngine.Object.FindObjectOfType<createmutantes>();
		this.triggersBulletsCams = UnityEngine.Object.FindObjectOfType<TriggerBulletCam>();
		if (!Metricas.estadisticas_fileloaded)
		{
			Metricas.estadisticas_load_from_file();
		}
		// Weapon data is reloaded from the saved selection when it has not been loaded yet or when
		// no weapon is selected (-1). The saved defaults are slot 0 for primary and slot 1 for
		// secondary.
		if (!WeaponsManager.weapons_loaded || WeaponsManager.id_arma_selected == -1)
		{
			WeaponsManager.Load_armas();
			Debug.Log("CARGA ARMAMENTO POR DEFECTO");
			WeaponsManager.id_arma_selected = SaveLoadData.loadInt("id_arma_selected", 0);
			WeaponsManager.id_arma_primaria = SaveLoadData.loadInt("id_arma_primaria", 0);
			WeaponsManager.id_arma_secundaria = SaveLoadData.loadInt("id_arma_secundaria", 1);
		}
		this.mytransform = base.transform;
		this.camaraplayer = base.transform.GetComponent<Camera>();
		// Lifts the additional multiplier to at least its minimum before it is used here and in
		// every later zoom-out formula, so the unzoomed field of view can never fall below that
		// floor.
		DeadHunter.multiplier_cam_size_aditional = Mathf.Max(DeadHunter.min_multiplier_cam_size_aditional, DeadHunter.multiplier_cam_size_aditional);
		// Unzoomed field of view is corrector × default size × multiplier. The corrector still
		// holds its field value here and is replaced further down once the spawn point is known,
		// so this value can be overwritten a few steps later.
		this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.default_cam_size * DeadHunter.multiplier_cam_size_aditional;
		this.move_sensibilidad = SaveLoadData.loadFloat("move_sensibilidad", DeadHunter.move_sensibilidad_default);
		this.camaraUI = this.cameragui.GetComponent<Camera>();
		this.camara_action_obj.SetActive(false);
		this.camaraUI_actioncam.enabled = false;
		this.gui_zoom_mirilla.enabled = false;
		this.gui_mirilla.enabled = true;
		// 25 is the crosshair scale used when not zoomed. cambiazoom shrinks it to 17 for zoom on
		// weapons without a scope, and quitarzoomya, cambiazoom and this line all restore 25.
		this.gui_mirilla_sprite.scale = new Vector3(25f, 25f, 25f);
		this.optimize_cam_screen();
		this.is_scroll_zooming = false;
		this.is_reloading = false;
		DeadHunter.iszoom = false;
		this.btn_recargarmanual.SetActive(false);
		this.muzzleFlashFront.active = false;
		this.originalPosMuzzle = this.muzzleFlashFront.transform.localPosition;
		// The primary weapon is the default. A helicopter mission switches to the secondary.
		// Mission type 3 with more than two objective zombies also forces the secondary and turns
		// off swapping.
		WeaponsManager.id_arma_selected = WeaponsManager.id_arma_primaria;
		if (LoadMission.helicopter >= 1)
		{
			WeaponsManager.id_arma_selected = WeaponsManager.id_arma_secundaria;
		}
		if (LoadMission.mission_type == 3 && LoadMission.mission_zombies_objetive > 2)
		{
			this.allow_swap_weapon = false;
			if (this.btn_cambiarweapon)
			{
				this.btn_cambiarweapon.SetActive(false);
			}
			WeaponsManager.id_arma_selected = WeaponsManager.id_arma_secundaria;
		}
		// createweaponmodels must run before getweaponmodel, because getweaponmodel toggles
		// weapon_object and weapon_object_secundaria and reads their Animation components.
		this.createweaponmodels();
		this.getweaponmodel();
		this.player.eulerAngles = LoadMission.initialrotation;
		GameObject spawnsRoot = GameObject.Find("SpawnsPlayer");
		// The spawn array is filled in the child order of "SpawnsPlayer", so
		// LoadMission.SpawnPlayerID is a sibling index into that order.
		this.spawnplayervalues = new SpawnPlayerValues[spawnsRoot.transform.childCount];
		int index = 0;
		foreach (Transform spawn in spawnsRoot.transform)
		{
			this.spawnplayervalues[index] = spawn.GetComponent<SpawnPlayerValues>();
			index++;
		}
		this.spawnID = LoadMission.SpawnPlayerID;
		this.player.position = this.spawnplayervalues[this.spawnID].transform.position;
		// A spawn with a nonzero offsetX_max moves along X, and any other spawn moves along Z.
		// Update applies the same rule when the player slides, so the initial offset lands on the
		// axis that movement will later use.
		if (this.spawnplayervalues[this.spawnID].offsetX_max != 0f)
		{
			this.player.position += new Vector3(LoadMission.initialposXoffset, 0f, 0f);
		}
		else
		{
			this.player.position += new Vector3(0f, 0f, LoadMission.initialposXoffset);
		}
		// playerPOS is the base position that Update writes back to the player every frame, with
		// the recoil offset added. A position set directly on player without updating playerPOS is
		// overwritten on the next frame.
		this.playerPOS = this.player.position;
		// A spawn corrector of 1 leaves the field of view unchanged, so it is only recomputed for
		// other values.
		if (this.spawnplayervalues[this.spawnID].corrector_zoom != 1f)
		{
			this.correctorZoomSpawnPlayer = this.spawnplayervalues[this.spawnID].corrector_zoom;
			this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.default_cam_size * DeadHunter.multiplier_cam_size_aditional;
		}
		if (this.spawnPoint == null)
		{
			this.spawnPoint = base.transform;
		}
		this.isfiring = false;
		this.isholdfirebutton = false;
		this.isdispersion = false;
		// check_stability rerolls the sway direction every 2 seconds, starting 1 second after
		// Start.
		base.InvokeRepeating("check_stability", 1f, 2f);
		// Starting the fire timer at now means the first shot must still wait one time_next_fire
		// interval in dispara's cooldown check.
		this.time_last_fire = Time.time;
		this.scrollzoombar.gameObject.SetActive(false);
		// The scroll zoom position is restored from the saved last_scrollzoom, with 1 as default.
		// final and pause save it again.
		this.scrollzoombar.Value = SaveLoadData.loadFloat("last_scrollzoom", 1f);
		// pitch and yaw are seeded from the spawn rotation so moveCam keeps adding to it instead
		// of snapping the view back to zero.
		this.oRotation = this.player.eulerAngles;
		this.pitch = this.oRotation.x;
		this.yaw = this.oRotation.y;
		this.weapon_offset.localPosition = new Vector3(0f, 0f, 0.9f);
		this.update_gui_text();
		this.create_panels_zombies_humans();
		GameObject headshotObj = UnityEngine.Object.Instantiate(this.fx_headshot_template) as GameObject;
		this.fx_headshot = headshotObj.GetComponent<fxAnimation>();
		this.balas_especiales = SaveLoadData.loadInt("bullets_hollow", 0);
		this.spankys = SaveLoadData.loadInt("spankys", 0);
		this.dogs = SaveLoadData.loadInt("dogs_received", 0);
		this.radarcells = SaveLoadData.loadInt("radarcells", 0);
		this.ui_aceptar_powerup.SetActive(false);
		this.update_extrapowers();
		GameObject musicObj = GameObject.Find("music");
		if (musicObj && DeadHunter.music_volumen > 0f)
		{
			this.music = musicObj.GetComponent<AudioSource>();
			this.music.volume = 0f;
			iTween.AudioTo(musicObj, iTween.Hash("volume", DeadHunter.music_volumen, "time", 2));
			this.music.Play();
		}
		this.myfingermanager = UnityEngine.Object.FindObjectOfType<FingerManager>();
		if (this.myfingermanager)
		{
			this.myfingermanager.myautofire = this;
		}
		// Touch deltas are scaled to a 1024×768 reference. On a 2048-pixel-wide screen
		// multiplicadorScreen_X is 0.5, so a 100-pixel drag turns the view as much as 50 pixels
		// would.
		this.multiplicadorScreen_X = 1024f / Screen.width;
		this.multiplicadorScreen_Y = 768f / Screen.height;
		// In cutscene mode both cameras and the music are switched off. end_cutscene_01 brings the
		// music back after 14 seconds; the cameras come back only through end_cutscene_02.
		if (DeadHunter.MODE_CUTSCENE)
		{
			if (this.camaraplayer)
			{
				this.camaraplayer.enabled = false;
			}
			if (this.camaraUI)
			{
				this.camaraUI.enabled = false;
			}
			if (this.music && this.music.isPlaying)
			{
				this.music.Stop();
			}
			base.Invoke("end_cutscene_01", 14f);
		}
		this.hide_mensaje();
		Metricas.played_arma_primaria_usada = WeaponsManager.id_arma_primaria;
		Metricas.played_arma_secundaria_usada = WeaponsManager.id_arma_secundaria;
		Metricas.played_potencia_arma_primaria = WeaponsManager.selected_actual_power;
		Metricas.played_potencia_recomendada = LoadMission.mission_recomended_power;
		// The stability metric is inverted onto 0–100 so that higher means steadier. With
		// stability 3 and a maximum of 10 it becomes 100 − ceil(30) = 70.
		Metricas.played_estabilidad_arma_primaria = 100 - Mathf.CeilToInt(100f * (WeaponsManager.selected_actual_stability / DeadHunter.stability_max_value));
		Metricas.played_estabilidad_recomendada = LoadMission.mission_recomended_stability;
		// Uses the same magnification formula as the scroll zoom label: with a maximum of 60 and a
		// weapon zoom of 20 it reports (60 − 20) × 0.5 = 20.
		Metricas.played_zoom_arma_primaria = (DeadHunter.zoom_max_value - WeaponsManager.selected_actual_zoom) * 0.5f;
		Metricas.played_zoom_recomendada = LoadMission.mission_recomended_zoom;
		Metricas.played_capacidad_arma_primaria = WeaponsManager.selected_actual_capacity;
		Metricas.played_capacidad_recomendada = LoadMission.mission_recomended_capacity;
		Metricas.sendInitialMissionToFlurry();
		if (DeadHunter.sendGA)
		{
			string missionName = Metricas.formatMission(Metricas.played_region, Metricas.played_type_mission, Metricas.played_mission_number);
		}
	}

	/// <summary>
	/// Restarts the scene music with the same 2-second fade from silence used in Start. It does not
	/// turn the cameras back on.
	/// </summary>
	private void end_cutscene_01()
	{
		GameObject musicObj = GameObject.Find("music");
		if (musicObj && DeadHunter.music_volumen > 0f)
		{
			this.music = musicObj.GetComponent<AudioSource>();
			this.music.volume = 0f;
			iTween.AudioTo(musicObj, iTween.Hash("volume", DeadHunter.music_volumen, "time", 2));
			this.music.Play();
		}
	}

	/// <summary>
	/// Turns back on the player and UI cameras that cutscene mode disabled in Start.
	/// </summary>
	public void end_cutscene_02()
	{
		if (this.camaraplayer)
		{
			this.camaraplayer.enabled = true;
		}
		if (this.camaraUI)
		{
			this.camaraUI.enabled = true;
		}
	}

	private void check_tutorial()
	{
		// The key joins map, type and number with no separator. Map 1, type 1, mission 4 gives
		// "114", which selects tutorial 2.
		string missionKey = LoadMission.mission_map + "" + LoadMission.mission_type + "" + LoadMission.number_mission;
		int tutorialId = 0;
		switch (missionKey)
		{
		case "111":
			tutorialId = 1;
			// The first tutorial mission also overrides the current weapon stability with 6, which
			// moveCam uses to scale sway.
			WeaponsManager.selected_actual_stability = 6f;
			break;
		case "112":
			tutorialId = 22;
			break;
		case "113":
			tutorialId = 3;
			break;
		case "114":
			tutorialId = 2;
			break;
		case "141":
			tutorialId = 4;
			break;
		case "115":
			tutorialId = 8;
			break;
		case "116":
			tutorialId = 5;
			break;
		case "117":
			tutorialId = 7;
			break;
		case "118":
			tutorialId = 6;
			break;
		}
		if (tutorialId != 0)
		{
			GameObject tutorialObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/MODE_TUTORIAL")) as GameObject;
			tutorialObj.name = "MODE_TUTORIAL";
			ModeTutorial tutorial = tutorialObj.GetComponent<ModeTutorial>();
			// Gameplay status 2 and the weapon models are set only when the loaded prefab carries
			// a ModeTutorial. A key with no matching case leaves tutorialId at 0 and nothing is
			// created.
			if (tutorial)
			{
				this.weapon_models.SetActive(true);
				DeadHunter.status_game = 2;
				tutorial.ActivarTutorialGame(tutorialId);
			}
		}
	}

	/// <summary>
	/// Public entry point that starts the mission intro. Car missions (CarPathId ≥ 1) start the car
	/// first. A nonzero spawn or a helicopter mission runs the intro camera chain only when a
	/// "CameraBlack" object exists. Spawn 0 without a helicopter skips the chain and goes straight
	/// to startgame5.
	/// </summary>
	public void startgame()
	{
		this.camblack = GameObject.Find("CameraBlack");
		Debug.Log("LoadMission.CarPathId:" + LoadMission.CarPathId);
		if (LoadMission.CarPathId >= 1)
		{
			this.car_controller = UnityEngine.Object.FindObjectOfType<AICar>();
			if (this.car_controller)
			{
				Debug.Log("encontrado car controller");
				this.car_controller.start_audio();
				this.car_controller.start_car_game();
			}
			else
			{
				Debug.Log("NO encontrado car controller");
			}
		}
		if (this.spawnID != 0 || LoadMission.helicopter >= 1)
		{
			if (this.camblack)
			{
				base.Invoke("startgame2", 0.1f);
				this.weapon_models.SetActive(false);
			}
		}
		else
		{
			this.startgame5();
		}
	}

	public void PreCargaDOF()
	{
	}

	private void deactivateDOF()
	{
	}

	/// <summary>
	/// Second step of the intro. It switches to the "CameraCuerda" camera when present and plays
	/// the Bezier path for this spawn, or the helicopter path in helicopter missions. startgame3 is
	/// scheduled 0.3 seconds before the path ends, so the fade starts while the path is still
	/// moving.
	/// </summary>
	private void startgame2()
	{
		this.camcuerda = GameObject.Find("PathSpawnsCameras/CameraCuerda");
		if (this.camcuerda)
		{
			this.CamCuerda_activada = true;
			this.camcuerda.GetComponent<Camera>().enabled = true;
			this.camaraplayer.enabled = false;
			this.camaraUI.enabled = false;
			this.camara_action_obj.SetActive(true);
			this.camaraUI_actioncam.enabled = true;
		}
		else
		{
			this.startgame5();
		}
		GameObject pathCamera = GameObject.Find("PathSpawnsCameras/PathCamera" + this.spawnID);
		if (LoadMission.helicopter >= 1)
		{
			this.helicopter_controller = UnityEngine.Object.FindObjectOfType<HelicopterController>();
			pathCamera = GameObject.Find("PathSpawnsCameras/PathCameraHelicopter");
			if (this.helicopter_controller)
			{
				this.helicopter_controller.start_audio();
			}
			Debug.Log("cam helicopter");
		}
		if (pathCamera)
		{
			CameraPathBezierAnimator pathAnimator = pathCamera.GetComponent<CameraPathBezierAnimator>();
			if (pathAnimator)
			{
				pathAnimator.Play();
				base.Invoke("startgame3", pathAnimator.pathTime - 0.3f);
			}
			else
			{
				this.startgame5();
			}
		}
		else
		{
			this.startgame5();
		}
	}

	/// <summary>
	/// Asks the black camera to run "activar", which the receiver may ignore, then waits 0.5
	/// seconds before startgame4 swaps the cameras back. Without the black camera it goes straight
	/// to startgame5.
	/// </summary>
	private void startgame3()
	{
		if (this.camblack)
		{
			this.camblack.SendMessage("activar", SendMessageOptions.DontRequireReceiver);
			base.Invoke("startgame4", 0.5f);
		}
		else
		{
			this.startgame5();
		}
	}

	/// <summary>
	/// Reverses the camera swap from startgame2, then falls through to startgame5.
	/// </summary>
	private void startgame4()
	{
		if (this.camcuerda)
		{
			this.CamCuerda_activada = false;
			this.camcuerda.GetComponent<Camera>().enabled = false;
			this.camaraplayer.enabled = true;
			this.camaraUI.enabled = true;
			this.camara_action_obj.SetActive(false);
			this.camaraUI_actioncam.enabled = false;
		}
		this.startgame5();
	}

	/// <summary>
	/// Final intro step that starts play. It shuts off the rope camera, checks for a tutorial
	/// (which may set status 2), shows the weapon, activates zombies and starts the look raycast at
	/// 10 Hz. In helicopter missions it also starts the helicopter.
	/// </summary>
	private void startgame5()
	{
		Debug.Log("startgame5");
		if (this.camcuerda)
		{
			this.camcuerda.GetComponent<Camera>().enabled = false;
			this.CamCuerda_activada = false;
		}
		this.check_tutorial();
		this.weapon_models.SetActive(true);
		this.mycreatemutantes.activarZombies();
		base.InvokeRepeating("detectar_look_position", 1f, 0.1f);
		if (LoadMission.helicopter >= 1 && this.helicopter_controller)
		{
			Debug.Log("Encontrado Helicoptero");
			this.helicopter_controller.start_helicopter_game();
		}
	}

	private void detectar_look_position()
	{
		RaycastHit lookHit;
		// Casts up to 100000 units along the view against HitLayers. When nothing is hit, lookHit
		// keeps its default, so look_position becomes Vector3.zero.
		Physics.Raycast(this.mytransform.position, this.mytransform.forward, out lookHit, 100000f, this.HitLayers.value);
		this.look_position = lookHit.point;
		// The human warning cross is cleared each tick. It is shown again only while the scope
		// overlay is on and the ray rests on a layer-8 collider whose root PersonControl2 is a
		// human.
		if (this.crosshuman.activeSelf)
		{
			this.crosshuman.SetActive(false);
		}
		if (lookHit.transform && this.gui_zoom_mirilla.enabled && lookHit.transform.gameObject.layer == 8)
		{
			PersonControl2 person = lookHit.transform.root.GetComponent<PersonControl2>();
			if (person && person.ishuman && !this.crosshuman.activeSelf)
			{
				this.crosshuman.SetActive(true);
			}
		}
	}

	private void Update()
	{
		// While a non-automatic shot is in progress (isfiring, cleared 0.1 seconds later by
		// end_dispara), the whole frame is skipped. That also freezes aiming and position. The
		// power-up windows and the tutorial lock set isfiring too, so they freeze it in the same
		// way.
		if (this.isfiring && WeaponsManager.selected_actual_automatic == 0)
		{
			return;
		}
		int id_arma = WeaponsManager.id_arma_selected;
		if (DeadHunter.es_arma_cedida)
		{
			// A weapon lent for this mission replaces the selected slot when looking up whether it
			// has a zoom scope.
			id_arma = DeadHunter.id_arma_cedida;
		}
		int hasScopeZoom = WeaponsManager.has_mirilla_zoom[id_arma];
		if (DeadHunter.iszoom && hasScopeZoom == 1)
		{
			// With a scope, turn speed follows the field of view. A field of view of 10 with
			// factor 2 gives 10 × 0.1 × 2 = 2. The 0.1 floor keeps very narrow views from
			// freezing.
			this.rotateSpeed = Mathf.Max(0.1f, this.camaraplayer.fieldOfView * 0.1f * DeadHunter.factor_desptouchconzoom);
		}
		else if (DeadHunter.iszoom && hasScopeZoom == 0)
		{
			// Zoom on a weapon without a scope keeps full speed for primary weapons and halves it
			// for others.
			if (WeaponsManager.is_primary[WeaponsManager.id_arma_selected] == 1 || (DeadHunter.es_arma_cedida && WeaponsManager.is_primary[DeadHunter.id_arma_cedida] == 1))
			{
				this.rotateSpeed = DeadHunter.factor_desptouchsinzoom;
			}
			else
			{
				this.rotateSpeed = DeadHunter.factor_desptouchsinzoom * 0.5f;
			}
		}
		else
		{
			this.rotateSpeed = DeadHunter.factor_desptouchsinzoom;
		}
		if (this.helicopter_controller)
		{
			// Helicopter missions turn 25% faster, applied after the zoom-based choice.
			this.rotateSpeed *= 1.25f;
		}
		// Raw touches are read here only when no FingerManager was found in Start. The last finger
		// that moved, unless scroll-zooming, supplies posX and posY. A lifted finger resets
		// everything, and a held, unmoving tracked finger zeroes the deltas so the view stops
		// turning.
		if (!this.myfingermanager && Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began && !this.is_scroll_zooming)
				{
					this.initialmouseposition = Vector3.zero;
				}
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					this.initialmouseposition = Vector3.zero;
					this.posX = 0f;
					this.posY = 0f;
					this.is_scroll_zooming = false;
				}
				if (Input.GetTouch(i).phase == TouchPhase.Moved)
				{
					if (!this.is_scroll_zooming)
					{
						this.id_touch_moved = i;
						this.posY = Input.GetTouch(i).deltaPosition.y;
						this.posX = Input.GetTouch(i).deltaPosition.x;
					}
					else
					{
						this.posX = 0f;
						this.posY = 0f;
					}
				}
				if (Input.GetTouch(i).phase == TouchPhase.Stationary && this.id_touch_moved == i)
				{
					this.posX = 0f;
					this.posY = 0f;
				}
			}
		}
		if (DeadHunter.status_game == 2)
		{
			this.moveCam();
		}
		// When iniciarmouse is set, the current mouse position becomes the origin that moveCam
		// subtracts from the deltas.
		if (this.iniciarmouse)
		{
			this.initialmouseposition = Input.mousePosition;
		}
		// Sliding moves 0.1 × player_move_leftright (±4) × invertX = 0.4 units per frame, clamped
		// to the spawn's min and max on that axis. On the Z axis the sign is reversed.
		if (this.player_move_leftright != 0 && DeadHunter.status_game == 2)
		{
			if (this.spawnplayervalues[this.spawnID].offsetX_max != 0f)
			{
				float newX = Mathf.Min(this.spawnplayervalues[this.spawnID].offsetX_max, Mathf.Max(this.spawnplayervalues[this.spawnID].offsetX_min, this.playerPOS.x + 0.1f * this.player_move_leftright * this.spawnplayervalues[this.spawnID].invertX));
				this.playerPOS = new Vector3(newX, this.playerPOS.y, this.playerPOS.z);
			}
			else
			{
				float newZ = Mathf.Min(this.spawnplayervalues[this.spawnID].offsetZ_max, Mathf.Max(this.spawnplayervalues[this.spawnID].offsetZ_min, this.playerPOS.z - 0.1f * this.player_move_leftright * this.spawnplayervalues[this.spawnID].invertX));
				this.playerPOS = new Vector3(this.playerPOS.x, this.playerPOS.y, newZ);
			}
		}
		if (this.helicopter_controller)
		{
			this.player.position = this.helicopter_controller.helicopter_obj.transform.position;
		}
		else
		{
			// Recoil decays toward zero at a rate of 2.5 per second, about 4% per frame at 60 fps.
			// Only 10% of it shifts the player position; moveCam applies the rest as view sway.
			this.player_dispersion_disparo = Vector3.Lerp(this.player_dispersion_disparo, Vector3.zero, Time.deltaTime * 2.5f);
			this.player.position = this.playerPOS + this.player_dispersion_disparo * 0.1f;
		}
	}

	private void moveCam()
	{
		// freezeMovingOnPlay stops all aiming and sway, but slide movement in Update still runs.
		if (this.freezeMovingOnPlay)
		{
			return;
		}
		// t goes up once per frame, so the sway frequency, t × the weapon's pulse value, depends
		// on frame rate. The sign of each random_stability axis picks sine or cosine, so sway
		// phase changes whenever check_stability rerolls.
		float pulse = this.t * WeaponsManager.pulso[WeaponsManager.id_arma_selected];
		Vector3 amplitude = WeaponsManager.stability_amplitude[WeaponsManager.id_arma_selected];
		float swayX = ((this.random_stability.x > 0f) ? Mathf.Sin(pulse) : Mathf.Cos(pulse)) * amplitude.x;
		float swayY = ((this.random_stability.y > 0f) ? Mathf.Sin(pulse) : Mathf.Cos(pulse)) * amplitude.y;
		// Recoil feeds the sway target with per-axis weights (125 horizontal, 85 vertical).
		// sintarget then eases toward it at only deltaTime × 0.025 per frame, so both sway and
		// recoil drift in slowly.
		swayX += this.player_dispersion_disparo.x * 125f;
		swayY += this.player_dispersion_disparo.y * 85f;
		this.sintarget = Vector3.Lerp(this.sintarget, new Vector3(swayX, swayY, 0f), Time.deltaTime * 0.025f);
		this.t++;
		float zoomFactor = 1f;
		// Zoom makes sway 1.5 times stronger, except for weapon 26, the one getweaponmodel marks
		// as isCutter.
		if (DeadHunter.iszoom)
		{
			zoomFactor = 1.5f;
		}
		if (WeaponsManager.id_arma_selected == 26 && DeadHunter.iszoom)
		{
			zoomFactor = 1f;
		}
		// Vertical drag moves pitch at half the rate horizontal drag moves yaw. The deltas are
		// zeroed right after so each touch delta is applied only once.
		this.pitch -= (this.posY - this.initialmouseposition.y) * this.rotateSpeed * this.move_sensibilidad * 0.01f * 0.5f * this.multiplicadorScreen_Y;
		this.yaw += (this.posX - this.initialmouseposition.x) * this.rotateSpeed * this.move_sensibilidad * 0.01f * this.multiplicadorScreen_X;
		this.posX = 0f;
		this.posY = 0f;
		if (!this.helicopter_controller)
		{
			float currentYaw = this.player.localEulerAngles.y;
			// Without ladooPuesto the limits are read from the transform's current yaw. Inside
			// (yaw_min, 180) yaw is clamped to [0, yaw_min]; inside (180, yaw_max) it is clamped
			// to [yaw_max, 360]. For example, yaw_min 60 and yaw_max 300 allow a 120° arc that
			// wraps through 0. The clamp acts one frame after the view crosses the limit.
			if (!this.spawnplayervalues[this.spawnID].ladooPuesto)
			{
				if (currentYaw > this.spawnplayervalues[this.spawnID].yaw_min && currentYaw < 180f)
				{
					this.yaw = Mathf.Clamp(this.yaw, 0f, this.spawnplayervalues[this.spawnID].yaw_min);
				}
				if (currentYaw < this.spawnplayervalues[this.spawnID].yaw_max && currentYaw > 180f)
				{
					this.yaw = Mathf.Clamp(this.yaw, this.spawnplayervalues[this.spawnID].yaw_max, 360f);
				}
			}
			else
			{
				// With ladooPuesto the limits are a plain range that does not wrap.
				this.yaw = Mathf.Clamp(this.yaw, this.spawnplayervalues[this.spawnID].yaw_min, this.spawnplayervalues[this.spawnID].yaw_max);
			}
			float currentPitch = this.player.localEulerAngles.x;
			float pitch_min = this.spawnplayervalues[this.spawnID].pitch_min;
			if (currentPitch > pitch_min && currentPitch < 180f)
			{
				this.pitch = Mathf.Clamp(this.pitch, 0f, pitch_min);
			}
			if (currentPitch < this.spawnplayervalues[this.spawnID].pitch_max && currentPitch > 180f)
			{
				this.pitch = Mathf.Clamp(this.pitch, this.spawnplayervalues[this.spawnID].pitch_max, 360f);
			}
			// Sway scale is 0.2 + min(1, stability / max × 4). Stability 1 out of 10 gives 0.6,
			// and any ratio of 0.25 or more gives 1.2. An active spanky halves it.
			float stabilityFactor = 0.2f + Mathf.Min(1f, WeaponsManager.selected_actual_stability / DeadHunter.stability_max_value * 4f);
			if (this.bool_spankys)
			{
				stabilityFactor *= 0.5f;
			}
			this.player.eulerAngles = new Vector3(DeadHunter.ejes * this.pitch, DeadHunter.ejes * this.yaw, 0f) + this.sintarget * stabilityFactor * zoomFactor;
		}
		else
		{
			// In a helicopter, aim is relative to the helicopter's rotation, with no clamps and no
			// sway.
			this.player.eulerAngles = this.helicopter_controller.helicopter_obj.transform.eulerAngles + new Vector3(DeadHunter.ejes * this.pitch, DeadHunter.ejes * this.yaw, 0f);
		}
	}

	/// <summary>
	/// ±4 and 0 are the values Update multiplies into the slide step. All three methods do nothing
	/// unless the game is in play.
	/// </summary>
	private void StartMoveLeft()
	{
		if (DeadHunter.status_game == 2)
		{
			this.player_move_leftright = -4;
			this.weapon_zoomINOUT.Play("weaponMoveStart");
		}
	}

	private void StartMoveRight()
	{
		if (DeadHunter.status_game == 2)
		{
			this.player_move_leftright = 4;
			this.weapon_zoomINOUT.Play("weaponMoveStart");
		}
	}

	private void StopMove()
	{
		if (DeadHunter.status_game == 2)
		{
			this.weapon_zoomINOUT.Play("weaponMoveStop");
			this.player_move_leftright = 0;
		}
	}

	private void scroll_zoom()
	{
		// Only acts while the scope bar is visible, that is, while zoomed with a scope. Setting
		// is_scroll_zooming makes Update ignore drags until the finger is lifted.
		if (this.scrollzoombar.gameObject.activeSelf)
		{
			this.is_scroll_zooming = true;
			// Bar value 0 gives the weapon's full zoom and value 1 gives zoom_min + 2. With zoom
			// 30 and zoom_min 10, a value of 0.5 gives 30 − 18 × 0.5 = 21 before the multipliers.
			this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.multiplier_cam_size_aditional_forzoom * this.multiplicador_cam_rect * DeadHunter.multiplier_cam_size_aditional * (WeaponsManager.selected_actual_zoom - (WeaponsManager.selected_actual_zoom - (WeaponsManager.zoom_min[WeaponsManager.id_arma_selected] + 2f)) * this.scrollzoombar.Value);
			// Undoes the multipliers to get the raw zoom back, then shows (zoom_max_value − zoom)
			// × 0.5 with one decimal and "x".
			float zoomValue = (DeadHunter.zoom_max_value - this.camaraplayer.fieldOfView / (this.correctorZoomSpawnPlayer * DeadHunter.multiplier_cam_size_aditional_forzoom * DeadHunter.multiplier_cam_size_aditional * this.multiplicador_cam_rect)) * 0.5f;
			this.scroolzoomtext.text = zoomValue.ToString("n1") + "x";
			this.scroolzoomtext.Commit();
		}
	}

	private void update_gui_text()
	{
		// Weapons with limited ammo show "-" in place of a capacity.
		if (!this.bullets_limited)
		{
			this.gui_bullets_remain.text = this.bullets_remain + "/" + WeaponsManager.selected_actual_capacity;
		}
		else
		{
			this.gui_bullets_remain.text = this.bullets_remain + "/-";
		}
		this.gui_bullets_remain.Commit();
	}

	/// <summary>
	/// Zoom toggle coroutine. It is refused while scroll-zooming, reloading or out of play.
	/// is_scroll_zooming stays set through the animation, which blocks firing and swapping until it
	/// finishes.
	/// </summary>
	public IEnumerator cambiazoom()
	{
		if (!this.is_scroll_zooming && !this.is_reloading && DeadHunter.status_game == 2)
		{
			this.desactivaButtonFire();
			this.is_scroll_zooming = true;
			if (this.cambia_zoom_sound && DeadHunter.effects_volumen > 0f)
			{
				this.disparo_sound.PlayOneShot(this.cambia_zoom_sound, DeadHunter.effects_volumen);
			}
			if (!DeadHunter.iszoom)
			{
				this.desactivaButtonZoom();
				if (this.allow_radar)
				{
					this.desactivaButtonRadar();
				}
				this.weapon_zoomINOUT.Play("weaponZoomIN");
				// iszoom is set only after the zoom-in animation ends. The zoom button stays
				// disabled when this toggle is part of a reload, because next_action_recarga will
				// toggle back.
				yield return new WaitForSeconds(this.weapon_zoomINOUT.animation["weaponZoomIN"].length);
				if (!this.zoom_after_recarga)
				{
					this.activaButtonZoom();
				}
				DeadHunter.iszoom = true;
				this.btn_move_right.SetActive(false);
				this.btn_move_left.SetActive(false);
				this.btn_cambiarweapon.SetActive(false);
				// Scoped weapons swap the crosshair for the scope overlay, shrink the viewport
				// through optimize_cam_screen, hide the weapon model and show the zoom bar.
				// Unscoped weapons only shrink the crosshair to 17.
				if (WeaponsManager.has_mirilla_zoom[WeaponsManager.id_arma_selected] == 1)
				{
					this.gui_zoom_mirilla.enabled = true;
					this.gui_mirilla.enabled = false;
					this.optimize_cam_screen();
					this.weapon_models.SetActive(false);
					this.scrollzoombar.gameObject.SetActive(true);
				}
				else if (this.gui_mirilla.enabled && this.gui_mirilla_sprite)
				{
					this.gui_mirilla_sprite.scale = new Vector3(17f, 17f, 17f);
				}
				// Sets the base zoom field of view. scroll_zoom then replaces it when the bar is
				// visible, so scoped weapons open at the last bar position.
				this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * WeaponsManager.zoom_min[WeaponsManager.id_arma_selected] * DeadHunter.multiplier_cam_size_aditional_forzoom;
				this.scroll_zoom();
				this.is_scroll_zooming = false;
				// Non-automatic weapons wait a further 0.15 seconds before fire is re-enabled.
				if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] != 1)
				{
					yield return new WaitForSeconds(0.15f);
				}
				if (!this.is_reloading)
				{
					this.activaButtonFire();
				}
			}
			else
			{
				this.desactivaButtonZoom();
				// optimize_cam_screen is called again after the crosshair is re-enabled, because
				// this first call still sees it hidden and keeps the small viewport.
				this.optimize_cam_screen();
				this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.default_cam_size * DeadHunter.multiplier_cam_size_aditional;
				Debug.Log("multiplier CAM:" + DeadHunter.multiplier_cam_size_aditional);
				DeadHunter.iszoom = false;
				this.gui_zoom_mirilla.enabled = false;
				this.gui_mirilla.enabled = true;
				this.gui_mirilla_sprite.scale = new Vector3(25f, 25f, 25f);
				this.optimize_cam_screen();
				this.btn_move_right.SetActive(true);
				this.btn_move_left.SetActive(true);
				if (this.allow_swap_weapon)
				{
					this.btn_cambiarweapon.SetActive(true);
				}
				this.weapon_zoomINOUT.Play("weaponZoomOUT");
				this.weapon_models.SetActive(true);
				this.scrollzoombar.gameObject.SetActive(false);
				yield return new WaitForSeconds(this.weapon_zoomINOUT.animation["weaponZoomOUT"].length);
				if (!this.zoom_after_recarga)
				{
					this.activaButtonZoom();
				}
				if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] != 1)
				{
					yield return new WaitForSeconds(0.15f);
				}
				if (!this.is_reloading)
				{
					this.activaButtonFire();
				}
				if (this.allow_radar)
				{
					this.activarButtonRadar();
				}
			}
			// Queues the idle clip, or the pistol idle clip, only when no reload has started
			// meanwhile, so a reload animation is not replaced.
			if (!this.is_reloading)
			{
				if (this.rifle_animation.animation["idle"])
				{
					this.hand_animator.PlayQueued("idle");
					this.rifle_animation.PlayQueued("idle");
				}
				else if (this.rifle_animation.animation["idle_pistol"])
				{
					this.hand_animator.PlayQueued("idle_pistol");
					this.rifle_animation.PlayQueued("idle_pistol");
				}
			}
			this.is_scroll_zooming = false;
		}
	}

	/// <summary>
	/// Zooms out at once, with no animation wait and no button changes. post_activate_radar uses it
	/// before showing the radar model.
	/// </summary>
	private void quitarzoomya()
	{
		this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.default_cam_size * DeadHunter.multiplier_cam_size_aditional;
		DeadHunter.iszoom = false;
		this.gui_zoom_mirilla.enabled = false;
		this.gui_mirilla.enabled = true;
		this.gui_mirilla_sprite.scale = new Vector3(25f, 25f, 25f);
		this.optimize_cam_screen();
		this.btn_move_right.SetActive(true);
		this.btn_move_left.SetActive(true);
		if (this.allow_swap_weapon)
		{
			this.btn_cambiarweapon.SetActive(true);
		}
		this.weapon_zoomINOUT.Play("weaponZoomOUT");
		this.weapon_models.SetActive(true);
		this.scrollzoombar.gameObject.SetActive(false);
	}

	private void optimize_cam_screen()
	{
		// While the crosshair is hidden (scope view) during play, the viewport shrinks to the
		// central 60%×76%. multiplicador_cam_rect becomes 0.75 and scroll_zoom uses it in its
		// field of view formula.
		if (!this.gui_mirilla.enabled && DeadHunter.status_game == 2)
		{
			this.camaraplayer.rect = new Rect(0.2f, 0.12f, 0.6f, 0.76f);
			this.multiplicador_cam_rect = 0.75f;
		}
		else
		{
			this.camaraplayer.rect = new Rect(0f, 0f, 1f, 1f);
			this.multiplicador_cam_rect = 1f;
		}
	}

	private void check_stability()
	{
		// moveCam reads only the signs of random_stability's components, to pick sine or cosine
		// per axis.
		this.stability_target = new Vector3(UnityEngine.Random.Range(-1f * WeaponsManager.selected_actual_stability, WeaponsManager.selected_actual_stability), UnityEngine.Random.Range(-1f * WeaponsManager.selected_actual_stability, WeaponsManager.selected_actual_stability), 0f);
		this.random_stability = new Vector2(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
	}

	/// <summary>
	/// Fire is dimmed to 10% opacity and the other buttons to 25%. Turning off the collider is what
	/// actually blocks taps.
	/// </summary>
	private void activaButtonFire()
	{
		this.button_fire_sprite.color = Color.white;
		this.button_fire_sprite.collider.enabled = true;
	}

	private void desactivaButtonFire()
	{
		this.button_fire_sprite.color = new Color(1f, 1f, 1f, 0.1f);
		this.button_fire_sprite.collider.enabled = false;
	}

	private void desactivaButtonRadar()
	{
		this.button_radar_sprite.color = new Color(1f, 1f, 1f, 0.25f);
		this.button_radar_sprite.collider.enabled = false;
	}

	private void activarButtonRadar()
	{
		// The radar button comes back only when not reloading, no spanky is active and radar is
		// allowed, whichever caller asks.
		if (!this.is_reloading && !this.bool_spankys && this.allow_radar)
		{
			this.button_radar_sprite.color = Color.white;
			this.button_radar_sprite.collider.enabled = true;
		}
	}

	private void activarButtonSpanky()
	{
		if (this.allow_spankys)
		{
			this.button_spanky_sprite.color = Color.white;
			this.button_spanky_sprite.collider.enabled = true;
		}
	}

	private void desactivaButtonSpanky()
	{
		if (this.allow_spankys)
		{
			this.button_spanky_sprite.color = new Color(1f, 1f, 1f, 0.25f);
			this.button_spanky_sprite.collider.enabled = false;
		}
	}

	private void activarButtonHollowBullets()
	{
		if (this.allow_hollows)
		{
			this.button_hollowbullets_sprite.color = Color.white;
			this.button_hollowbullets_sprite.collider.enabled = true;
		}
	}

	private void desactivaButtonHollowBullets()
	{
		if (this.allow_hollows)
		{
			this.button_hollowbullets_sprite.color = new Color(1f, 1f, 1f, 0.25f);
			this.button_hollowbullets_sprite.collider.enabled = false;
		}
	}

	private void activarButtonDogs()
	{
		if (this.allow_dogs)
		{
			this.button_dogs_sprite.color = Color.white;
			this.button_dogs_sprite.collider.enabled = true;
		}
	}

	private void desactivaButtonDogs()
	{
		if (this.allow_dogs)
		{
			this.button_dogs_sprite.color = new Color(1f, 1f, 1f, 0.25f);
			this.button_dogs_sprite.collider.enabled = false;
		}
	}

	private void activaButtonZoom()
	{
		this.button_zoom_sprite.color = Color.white;
		this.button_zoom_sprite.collider.enabled = true;
	}

	private void desactivaButtonZoom()
	{
		this.button_zoom_sprite.color = new Color(1f, 1f, 1f, 0.25f);
		this.button_zoom_sprite.collider.enabled = false;
	}

	/// <summary>
	/// Locks input for the tutorial. Setting isfiring also blocks dispara and swap_weapon, and
	/// makes Update skip frames for non-automatic weapons until ReactivaButtonsTutorial clears it.
	/// </summary>
	public void desactivaButtonsTutorial()
	{
		this.desactivaButtonZoom();
		this.desactivaButtonFire();
		this.btn_recargarmanual.SetActive(false);
		Collider swapCollider = this.btn_cambiarweapon.GetComponentInChildren<Collider>();
		if (swapCollider)
		{
			swapCollider.enabled = false;
		}
		this.isfiring = true;
	}

	public void ReactivaButtonsTutorial()
	{
		this.activaButtonFire();
		this.activaButtonZoom();
		this.btn_recargarmanual.SetActive(true);
		this.isfiring = false;
	}

	/// <summary>
	/// Manual reload stops any automatic fire before reloading, so no shot is queued during the
	/// reload.
	/// </summary>
	private void recarga_manual()
	{
		if (DeadHunter.status_game == 2)
		{
			this.stop_dispara();
			this.desactivaButtonFire();
			this.action_recarga();
		}
	}

	public void action_recarga()
	{
		if (DeadHunter.status_game == 2)
		{
			this.desactivaButtonFire();
			this.desactivaButtonZoom();
			if (this.allow_radar)
			{
				this.desactivaButtonRadar();
			}
			this.btn_recargarmanual.SetActive(false);
			// While zoomed, the reload first toggles zoom off. The coroutine runs at once up to
			// its first yield, and is_reloading is set only further down, so it still passes its
			// guard.
			if (DeadHunter.iszoom)
			{
				this.zoom_after_recarga = true;
				base.StartCoroutine("cambiazoom");
			}
			this.btn_cambiarweapon.SetActive(false);
			// For limited ammo (missiles) the count is saved unless the weapon is lent for this
			// mission. With none left, the state is restored and no reload runs.
			if (this.bullets_limited)
			{
				if (!LoadMission.armamento_especifico)
				{
					SaveLoadData.saveInt("missiles", this.bullets_remain, true);
				}
				if (this.bullets_remain <= 0)
				{
					if (this.allow_swap_weapon)
					{
						this.btn_cambiarweapon.SetActive(true);
					}
					Time.timeScale = DeadHunter.TimeScaleGame;
					this.is_reloading = false;
					this.zoom_after_recarga = false;
					this.activaButtonFire();
					this.activaButtonZoom();
					return;
				}
			}
			this.recarga_animation_out();
			float reloadTime = WeaponsManager.time_next_recarga[WeaponsManager.id_arma_selected];
			// Per-round reload (tipo_recarga 1) takes 0.25 + missing × time_next_recarga. Capacity
			// 5 with 2 left at 0.6 seconds each gives 0.25 + 1.8 = 2.05 seconds.
			if (WeaponsManager.tipo_recarga[WeaponsManager.id_arma_selected] == 1)
			{
				reloadTime = 0.25f + (WeaponsManager.selected_actual_capacity - this.bullets_remain) * WeaponsManager.time_next_recarga[WeaponsManager.id_arma_selected];
			}
			// Moving time_last_fire forward by the reload time plus 0.3 seconds, or 0.7 when
			// re-zooming, makes dispara's cooldown check block shots until the reload and any
			// zoom-in have finished.
			this.time_last_fire += reloadTime + 0.3f;
			if (this.zoom_after_recarga)
			{
				this.time_last_fire += 0.4f;
			}
			base.Invoke("next_action_recarga", reloadTime);
			// The reload-in animation starts 1 second before the reload ends, or 1.5 seconds when
			// the weapon has a "recarga_recamara" clip.
			float reloadInLead = 1f;
			if (this.rifle_animation.animation["recarga_recamara"])
			{
				reloadInLead = 1.5f;
			}
			this.is_reloading = true;
			base.Invoke("recarga_animation_in", reloadTime - reloadInLead);
		}
	}

	/// <summary>
	/// Ends a reload. It restores the game time scale and either zooms back in, leaving button
	/// re-enabling to cambiazoom, or re-enables the buttons directly. Only unlimited weapons refill
	/// to capacity here; missiles are counted elsewhere.
	/// </summary>
	private void next_action_recarga()
	{
		Time.timeScale = DeadHunter.TimeScaleGame;
		this.is_reloading = false;
		if (this.zoom_after_recarga)
		{
			base.StartCoroutine("cambiazoom");
			this.zoom_after_recarga = false;
		}
		else
		{
			this.activaButtonFire();
			this.activaButtonZoom();
			if (this.allow_radar)
			{
				this.activarButtonRadar();
			}
			if (this.allow_swap_weapon)
			{
				this.btn_cambiarweapon.SetActive(true);
			}
		}
		if (!this.bullets_limited)
		{
			this.bullets_remain = WeaponsManager.selected_actual_capacity;
		}
		this.update_gui_text();
	}

	private void recarga_animation_out()
	{
		// The first clip the weapon has decides the reload style: magazine out, per-round (one
		// queued "recarga_bala" and one sound per missing round), or pistol.
		if (this.rifle_animation.animation["recarga_out"])
		{
			this.hand_animator.Play("recarga_dragunov_out");
			this.rifle_animation.Play("recarga_out");
			base.StartCoroutine("sound_saca_cartucho");
		}
		else if (this.rifle_animation.animation["recarga_bala_out"])
		{
			this.rifle_animation.Play("recarga_bala_out");
			this.hand_animator.Play("recarga_bala_out");
			base.StartCoroutine("sound_recarga_bala", WeaponsManager.selected_actual_capacity - this.bullets_remain);
			for (int i = 0; i < WeaponsManager.selected_actual_capacity - this.bullets_remain; i++)
			{
				this.rifle_animation.PlayQueued("recarga_bala");
				this.hand_animator.PlayQueued("recarga_bala_one");
			}
		}
		else if (this.rifle_animation.animation["pistol_reload_out"])
		{
			this.hand_animator.Play("recarga_pistol_out");
			this.rifle_animation.Play("pistol_reload_out");
		}
	}

	private IEnumerator sound_saca_cartucho()
	{
		// The clip sound plays 40% of the way through "recarga_out". sound_coloca_cartucho uses
		// the same timing, and the missile variant uses 60% of "recarga_rpg".
		yield return new WaitForSeconds(this.rifle_animation["recarga_out"].length * 0.4f);
		if (DeadHunter.effects_volumen > 0f)
		{
			this.disparo_sound.PlayOneShot(this.cartridge_clip_out, DeadHunter.effects_volumen);
		}
	}

	private IEnumerator sound_coloca_cartucho()
	{
		yield return new WaitForSeconds(this.rifle_animation["recarga_out"].length * 0.4f);
		if (DeadHunter.effects_volumen > 0f)
		{
			this.disparo_sound.PlayOneShot(this.cartridge_clip, DeadHunter.effects_volumen);
		}
	}

	private IEnumerator sound_coloca_misil()
	{
		yield return new WaitForSeconds(this.rifle_animation["recarga_rpg"].length * 0.6f);
		if (DeadHunter.effects_volumen > 0f)
		{
			this.disparo_sound.PlayOneShot(this.cartridge_clip, DeadHunter.effects_volumen);
		}
	}

	private IEnumerator sound_recarga_bala(int veces)
	{
		int i = 0;
		// Plays one latch sound after each "recarga_bala" length, once for every round being
		// loaded.
		while (i < veces)
		{
			yield return new WaitForSeconds(this.rifle_animation.animation["recarga_bala"].length);
			if (DeadHunter.effects_volumen > 0f)
			{
				this.disparo_sound.PlayOneShot(this.pestillo_clip, DeadHunter.effects_volumen);
			}
			i++;
		}
	}

	private void recarga_animation_in()
	{
		// The first matching clip wins. The RPG case also recreates the loaded missile 1 second
		// in.
		if (this.rifle_animation.animation["recarga_in"])
		{
			this.hand_animator.Play("recarga_dragunov_in");
			this.rifle_animation.Play("recarga_in");
			base.StartCoroutine("sound_coloca_cartucho");
		}
		else if (this.rifle_animation.animation["recarga_recamara"])
		{
			this.rifle_animation.PlayQueued("recarga_recamara");
			this.hand_animator.PlayQueued("recarga_recamara");
		}
		else if (this.rifle_animation.animation["recarga_bala_in"])
		{
			this.rifle_animation.PlayQueued("recarga_bala_in");
			this.hand_animator.PlayQueued("recarga_bala_in");
		}
		else if (this.rifle_animation.animation["pistol_reload_in"])
		{
			this.hand_animator.Play("recarga_pistol_in");
			this.rifle_animation.Play("pistol_reload_in");
		}
		else if (this.rifle_animation.animation["recarga_rpg"])
		{
			this.rifle_animation.Play("recarga_rpg");
			this.hand_animator.Play("recarga_rpg");
			base.StartCoroutine("sound_coloca_misil");
			base.Invoke("create_misil", 1f);
		}
		else if (this.rifle_animation.animation["recarga_arc"])
		{
			this.rifle_animation.Play("recarga_arc");
			this.hand_animator.Play("recarga_rpg");
		}
	}

	private void swap_weapon()
	{
		// Swapping needs the game in play with no zoom, reload or shot in progress, and the swap
		// button visible.
		if (!this.is_scroll_zooming && !this.is_reloading && !this.isfiring && DeadHunter.status_game == 2 && !DeadHunter.iszoom && this.btn_cambiarweapon.activeSelf)
		{
			this.btn_cambiarweapon.SetActive(false);
			if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
			{
				WeaponsManager.id_arma_selected = WeaponsManager.id_arma_secundaria;
				// Stores the current count into the slot being left. getweaponmodel, run 0.2
				// seconds later in step with the swap animation, loads the other slot's count.
				this.bullets_remain_primaria = this.bullets_remain;
			}
			else
			{
				WeaponsManager.id_arma_selected = WeaponsManager.id_arma_primaria;
				this.bullets_remain_secundaria = this.bullets_remain;
			}
			this.desactivaButtonZoom();
			this.desactivaButtonFire();
			base.Invoke("show_btn_cambiarweapon", 0.5f);
			this.weapon_zoomINOUT.Play("weaponChange");
			base.Invoke("getweaponmodel", 0.2f);
		}
		// Tutorial step 7 moves to 8 on any call, whether the swap happened or not.
		if (DeadHunter.tutorial_status == 7)
		{
			DeadHunter.tutorial_status = 8;
		}
	}

	private void show_btn_cambiarweapon()
	{
		// Fire and zoom return 0.5 seconds after a swap; the swap button returns another 0.1
		// seconds later.
		base.Invoke("show_btn_cambiarweapon_2", 0.1f);
		if (!DeadHunter.iszoom)
		{
			this.activaButtonZoom();
		}
		this.activaButtonFire();
		if (this.bullets_remain <= WeaponsManager.selected_actual_capacity)
		{
			this.btn_recargarmanual.SetActive(true);
		}
	}

	private void show_btn_cambiarweapon_2()
	{
		if (this.allow_swap_weapon && this.btn_cambiarweapon)
		{
			this.btn_cambiarweapon.SetActive(true);
		}
	}

	public void start_dispara()
	{
		// isholdfirebutton stops a repeated press from starting a second repeat. Automatic weapons
		// fire at once and then every time_next_fire seconds until stop_dispara cancels it.
		if (!this.isholdfirebutton)
		{
			this.isholdfirebutton = true;
			if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] == 1)
			{
				base.InvokeRepeating("disparar", 0f, WeaponsManager.time_next_fire[WeaponsManager.id_arma_selected]);
			}
			else
			{
				this.disparar();
			}
		}
	}

	public void stop_dispara()
	{
		this.isholdfirebutton = false;
		this.isdispersion = false;
		base.CancelInvoke("disparar");
		base.CancelInvoke("change_dispersion_disparo");
	}

	private void change_dispersion_disparo()
	{
		// Recoil picks each axis in [dispersion_disparo_min, dispersion_disparo_max]. Update
		// decays it and moveCam adds it to sway.
		this.player_dispersion_disparo = new Vector3(UnityEngine.Random.Range(DeadHunter.dispersion_disparo_min, DeadHunter.dispersion_disparo_max), UnityEngine.Random.Range(DeadHunter.dispersion_disparo_min, DeadHunter.dispersion_disparo_max), UnityEngine.Random.Range(DeadHunter.dispersion_disparo_min, DeadHunter.dispersion_disparo_max));
	}

	private void change_dispersion_disparo_low()
	{
	}

	private void disparar()
	{
		// No shots while an action or bullet camera is showing.
		if (!this.camara_action_obj.activeSelf)
		{
			base.StartCoroutine("dispara");
		}
	}

	private IEnumerator dispara()
	{
		// A shot needs no shot in progress, ammo left, no zoom change or reload, the cooldown
		// elapsed since time_last_fire, and the game in play.
		if (!this.isfiring && this.bullets_remain > 0 && !this.is_scroll_zooming && !this.is_reloading && Time.time >= this.time_last_fire + WeaponsManager.time_next_fire[WeaponsManager.id_arma_selected] && DeadHunter.status_game == 2)
		{
			this.isfiring = true;
			DeadHunter.disparos++;
			if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
			{
				Metricas.played_balas_primarias_gastadas++;
			}
			else
			{
				Metricas.played_balas_secundarias_gastadas++;
			}
			// The manual reload button appears after the first shot, except for missile weapons
			// (tipo_recarga 3).
			if (!this.btn_recargarmanual.activeSelf && WeaponsManager.tipo_recarga[WeaponsManager.id_arma_selected] != 3)
			{
				this.btn_recargarmanual.SetActive(true);
			}
			bool flecha = false;
			bool precisionmaxima = false;
			bool isrpg = false;
			// The clip checks are independent. "shoot" picks the automatic or single sound,
			// "shoot_pistol" sets full precision, "shoot_arc" is an arrow with full precision, and
			// "shoot_rpg" marks a rocket.
			if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] == 1)
			{
				if (this.rifle_animation.animation["shoot"])
				{
					this.hand_animator.Play("shoot_short");
					this.rifle_animation.Play("shoot");
					if (DeadHunter.effects_volumen > 0f)
					{
						this.disparo_sound.PlayOneShot(this.disparo_ametralladora_clip, DeadHunter.effects_volumen);
					}
				}
			}
			else if (this.rifle_animation.animation["shoot"])
			{
				this.hand_animator.Play("shoot_dragunov");
				this.rifle_animation.Play("shoot");
				if (DeadHunter.effects_volumen > 0f)
				{
					this.disparo_sound.PlayOneShot(this.disparo_clip, DeadHunter.effects_volumen);
				}
			}
			if (this.rifle_animation.animation["shoot_pistol"])
			{
				this.hand_animator.Play("shoot_pistol");
				this.rifle_animation.Play("shoot_pistol");
				precisionmaxima = true;
				if (DeadHunter.effects_volumen > 0f)
				{
					this.disparo_sound.PlayOneShot(this.disparo_clip, DeadHunter.effects_volumen);
				}
			}
			if (this.rifle_animation.animation["shoot_arc"])
			{
				this.hand_animator.Play("shoot_rpg");
				this.rifle_animation.Play("shoot_arc");
				precisionmaxima = true;
				flecha = true;
				if (DeadHunter.effects_volumen > 0f)
				{
					this.disparo_sound.PlayOneShot(this.crossbow_clip, DeadHunter.effects_volumen);
				}
			}
			if (this.rifle_animation.animation["shoot_rpg"])
			{
				this.hand_animator.Play("shoot_rpg");
				this.rifle_animation.Play("shoot_rpg");
				isrpg = true;
				if (DeadHunter.effects_volumen > 0f)
				{
					this.disparo_sound.PlayOneShot(this.disparo_rpg_clip, DeadHunter.effects_volumen);
				}
			}
			if (this.gui_zoom_mirilla.enabled)
			{
				iTween.ScaleFrom(this.gui_zoom_mirilla.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.25f, "delay", 0.05f, "easetype", "spring"));
			}
			Vector3 finalpos = this.mytransform.position;
			// Spread moves only the ray's origin; the direction stays the camera's forward.
			// Unzoomed shots get the full random offset, zoom without a scope or precision gets
			// half, and scoped or precise shots get none.
			if (!DeadHunter.iszoom)
			{
				finalpos += new Vector3(UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max), UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max), UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max));
			}
			else if (DeadHunter.iszoom && !this.gui_zoom_mirilla.enabled && !precisionmaxima)
			{
				finalpos += 0.5f * new Vector3(UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max), UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max), UnityEngine.Random.Range(DeadHunter.dispersion_arma_min, DeadHunter.dispersion_arma_max));
			}
			if (!flecha)
			{
				this.muzzleFlashFront.active = true;
			}
			// end_dispara runs 0.1 seconds later. It clears isfiring and the muzzle flash, which
			// ends Update's skip window for non-automatic weapons.
			base.Invoke("end_dispara", 0.1f);
			RaycastHit hitInfo;
			if (Physics.Raycast(finalpos, this.mytransform.forward, out hitInfo, 100000f, this.HitLayers.value))
			{
				// The first hit while the trigger is held starts recoil. Automatic weapons reroll
				// it every 0.1 seconds until stop_dispara; other weapons call a method with no
				// body, so they get no recoil.
				if (!this.isdispersion)
				{
					this.isdispersion = true;
					if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] == 1)
					{
						base.InvokeRepeating("change_dispersion_disparo", 0.1f, 0.1f);
					}
					else
					{
						this.change_dispersion_disparo_low();
					}
				}
				PersonControl2 zombie = hitInfo.transform.root.GetComponent<PersonControl2>();
				int layer = hitInfo.transform.gameObject.layer;
				Quaternion rot = Quaternion.LookRotation(hitInfo.normal, Vector3.down);
				// Missile weapons detach the loaded missile and fly it to the hit point over
				// distance ÷ speed seconds. They count the round here, then stop and reload after
				// the flight. yield break skips the shared decrement below, so the round is
				// counted once.
				if (WeaponsManager.tipo_recarga[WeaponsManager.id_arma_selected] == 3)
				{
					this.desactivaButtonFire();
					this.misil_created.transform.parent = null;
					BulletwithCam mymisilCam = this.misil_created.GetComponent<BulletwithCam>();
					mymisilCam.lifeTime = hitInfo.distance / mymisilCam.speed;
					mymisilCam.distance = hitInfo.distance;
					mymisilCam.targetpoint = hitInfo.point;
					mymisilCam.activateCam();
					this.bullets_remain--;
					this.update_gui_text();
					yield return new WaitForSeconds(mymisilCam.lifeTime);
					this.stop_dispara();
					this.action_recarga();
					yield break;
				}
				// A tracer line is drawn only for unscoped shots that are neither arrows nor
				// rockets.
				if (!this.gui_zoom_mirilla.enabled && !flecha && !isrpg)
				{
					GameObject bulletline = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/bulletline"), this.spawnPoint.position, this.mytransform.rotation) as GameObject;
					bulletline.transform.LookAt(hitInfo.point);
				}
				Vector3 newhitpoint = hitInfo.point;
				if (zombie)
				{
					ZombieBodyParameter zombiePart = hitInfo.transform.GetComponent<ZombieBodyParameter>();
					float damagemultiplier = 0f;
					if (zombiePart)
					{
						damagemultiplier = zombiePart.damage_multiplier;
					}
					// Damage is hollow multiplier × body-part multiplier × power, and a collider
					// without ZombieBodyParameter gives 0. Power 40, part 2.5 and hollow 1 give
					// 100; with 20 damage already taken, postshoot is 120 against damage_objetive.
					float damageshoot = DeadHunter.multiplier_bullet_hollow * damagemultiplier * WeaponsManager.selected_actual_power;
					float postshoot = zombie.damage + damageshoot;
					if (this.isCutter)
					{
						postshoot = zombie.damage_objetive * 10f;
					}
					// During hollow bullets (allow_golpe_critico), and always with the cutter
					// weapon, every hit is critical.
					if (this.allow_golpe_critico || this.isCutter)
					{
						this.is_golpe_critico = true;
						DeadHunter.CriticalHit = true;
					}
					// A random critical is rolled only when this shot deals more than half of the
					// remaining health. A rate of 0.2 gives a threshold of 80, 83 for automatics,
					// against a roll in 0–99. Single shots also count lastCriticalHit down, and
					// reaching 0 makes a critical certain. A roll can succeed only after the
					// counter has dropped 4 below its maximum.
					if (damageshoot > 0.5f * (zombie.damage_objetive - zombie.damage))
					{
						int probabilidadcritica = 100 - Mathf.CeilToInt(WeaponsManager.criticalhit_rate[WeaponsManager.id_arma_selected] * 100f);
						if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] == 1)
						{
							probabilidadcritica += 3;
						}
						else
						{
							DeadHunter.lastCriticalHit--;
						}
						int random_golpe_critico = UnityEngine.Random.Range(0, 100);
						if ((DeadHunter.lastCriticalHit <= DeadHunter.MaxlastCriticalHit - 4 && random_golpe_critico >= probabilidadcritica) || DeadHunter.lastCriticalHit <= 0)
						{
							// The first mission of map 1 never gets a random critical unless
							// MODE_EXTREMEv2 is on. The check uses last_type_mission_selected
							// rather than mission_type.
							if (LoadMission.mission_map != 1 || LoadMission.last_type_mission_selected != 1 || LoadMission.number_mission != 1 || DeadHunter.MODE_EXTREMEv2)
							{
								this.is_golpe_critico = true;
								DeadHunter.CriticalHit = true;
								DeadHunter.lastCriticalHit = DeadHunter.MaxlastCriticalHit;
							}
						}
					}
					if (this.is_golpe_critico)
					{
						postshoot = zombie.damage_objetive * 10000f;
					}
					// Hit and kill counters apply only to targets still alive, but the body
					// reaction below runs on every living hit.
					if (!zombie.isdead)
					{
						if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
						{
							Metricas.played_disparos_alcanzados_primaria++;
						}
						else
						{
							Metricas.played_disparos_alcanzados_secundaria++;
						}
						if (this.is_golpe_critico || postshoot >= zombie.damage_objetive)
						{
							if (!zombie.ishuman)
							{
								if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
								{
									Metricas.played_zombies_matados_primaria++;
								}
								else
								{
									Metricas.played_zombies_matados_secundaria++;
								}
								if (zombie.isobjetive == 1)
								{
									DeadHunter.zombies_objetivo++;
								}
								DeadHunter.zombies_died++;
								Metricas.estadisticas_saveIntIncremental("zombies_killed", 1);
								SaveLoadData.saveIntIncremental("zombies_killed", 1);
								// The objective count is capped at the mission objective plus
								// humans turned into zombies, so extra objective kills never go
								// past the total.
								DeadHunter.zombies_objetivo = Mathf.Min(DeadHunter.zombies_objetivo, LoadMission.mission_zombies_objetive + this.humans_convert_to_zombie);
								base.Invoke("alerta_panel_zombies", 0.35f);
								if (zombiePart && zombiePart.zone_body == 1)
								{
									DeadHunter.headshots++;
									Metricas.estadisticas_saveIntIncremental("zombies_headshots", 1);
									if (DeadHunter.zombies_objetivo < LoadMission.mission_zombies_objetive + this.humans_convert_to_zombie)
									{
										this.fx_headshot.animar(zombie.transform.position + new Vector3(0f, 2.5f, 0f), this.player.position, 1f);
									}
									if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
									{
										Metricas.played_headshots_primaria++;
									}
									else
									{
										Metricas.played_headshots_secundaria++;
									}
								}
								// The last objective kill ends the mission with a bullet camera.
								// Automatic fire stops, the zombie and scene slow or freeze, and
								// the camera bullet flies for min(distance ÷ speed, 1.5) seconds.
								// final(true) runs once the flight is over.
								if (zombie.isobjetive == 1 && DeadHunter.zombies_objetivo >= LoadMission.mission_zombies_objetive + this.humans_convert_to_zombie && !this.endgame)
								{
									this.endgame = true;
									base.CancelInvoke("disparar");
									zombie.changeSpeedAndAnimation(0f, 0.5f);
									zombie.slowmotion_die();
									this.mycreatemutantes.freezeSceneAnimations();
									this.mycreatemutantes.freeze_rain();
									float time_wait;
									if (WeaponsManager.selected_actual_automatic == 0)
									{
										GameObject newbulletCam = new GameObject();
										newbulletCam = (!flecha) ? (UnityEngine.Object.Instantiate(this.bulletwithCamprefab, this.spawnPoint.position, this.spawnPoint.rotation) as GameObject) : (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/bulletwithCamFlecha"), this.spawnPoint.position, this.spawnPoint.rotation) as GameObject);
										BulletwithCam bulletcontrol = newbulletCam.GetComponent<BulletwithCam>();
										bulletcontrol.lifeTime = Mathf.Min(hitInfo.distance / bulletcontrol.speed, 1.5f);
										bulletcontrol.zombieobj = zombie.tr;
										time_wait = bulletcontrol.lifeTime;
										bulletcontrol.distance = hitInfo.distance;
										// The camera bullet aims ahead of the zombie by lifetime ×
										// speed along its forward; 1.2 seconds at speed 3 leads by
										// 3.6 units. newhitpoint follows the aim, so the hole or
										// arrow matches where the bullet lands.
										Vector3 targetpoint = hitInfo.point + zombie.tr.forward * bulletcontrol.lifeTime * zombie.actualspeed;
										bulletcontrol.targetpoint = targetpoint;
										newhitpoint = targetpoint;
										if (this.triggersBulletsCams)
										{
											this.isbulletcam_active = true;
											bulletcontrol.nexttarget = this.triggersBulletsCams.CameraFromSpawn((int)zombie.actual_spawnID);
										}
									}
									else
									{
										GameObject newmultiplebulletCam = UnityEngine.Object.Instantiate(this.bulletSecundariawithCamprefab, this.spawnPoint.position, this.spawnPoint.rotation) as GameObject;
										BulletSecundariawithCam multiplebulletcontrol = newmultiplebulletCam.GetComponent<BulletSecundariawithCam>();
										multiplebulletcontrol.lifeTime = Mathf.Min(hitInfo.distance / multiplebulletcontrol.speed, 1.5f);
										time_wait = multiplebulletcontrol.lifeTime;
										multiplebulletcontrol.distance = hitInfo.distance;
										multiplebulletcontrol.zombieobj = zombie.tr;
										Vector3 targetpoint = hitInfo.point + zombie.tr.forward * multiplebulletcontrol.lifeTime * zombie.actualspeed;
										multiplebulletcontrol.targetpoint = targetpoint;
										newhitpoint = targetpoint;
										if (this.triggersBulletsCams)
										{
											this.isbulletcam_active = true;
											multiplebulletcontrol.nexttarget = this.triggersBulletsCams.CameraFromSpawn((int)zombie.actual_spawnID);
										}
									}
									this.camaraplayer.enabled = false;
									this.camaraUI.enabled = false;
									this.weapon_models.SetActive(true);
									GameObject newexplosion = UnityEngine.Object.Instantiate(this.explosionFX, this.spawnPoint.position, this.spawnPoint.rotation) as GameObject;
									newexplosion.transform.parent = null;
									if (this.helicopter_controller)
									{
										this.helicopter_controller.audio_slowly_off();
									}
									if (this.car_controller)
									{
										this.car_controller.audio_slowly_off();
										this.car_controller.stop_car();
									}
									yield return new WaitForSeconds(time_wait);
									if (zombiePart && zombiePart.zone_body == 1)
									{
										this.fx_headshot.animar(zombie.transform.position + new Vector3(0f, 2.5f, 0f), this.player.position, 0.5f);
									}
									this.final(true);
								}
								if (this.triggersBulletsCams)
								{
									// A non-final kill may show the death camera for the zombie's
									// spawn at half time scale. It happens only when the zombie
									// asks for it and no bullet camera is active;
									// desactiveBulletCam restores play after a set time.
									this.activeBulletCamera = this.triggersBulletsCams.CameraFromSpawn((int)zombie.actual_spawnID);
									if (this.activeBulletCamera && !this.isbulletcam_active && zombie.activar_cam_muerte)
									{
										this.isbulletcam_active = true;
										this.activeBulletCamera.enabled = true;
										this.camaraplayer.enabled = false;
										this.camaraUI.enabled = false;
										this.camara_action_obj.SetActive(true);
										this.camaraUI_actioncam.enabled = true;
										Time.timeScale = 0.5f;
										this.mycreatemutantes.freezeAllanimations();
										this.mycreatemutantes.freeze_rain();
										base.Invoke("desactiveBulletCam", DeadHunter.time_desactive_secundary_cams);
									}
								}
							}
						}
						// Knockback scale is max(1, hollow × 0.75): 8.1 × 0.75 = 6.075 with hollow
						// bullets and 1 otherwise. The cutter weapon uses 0.1.
						float potencia = Mathf.Max(1f, DeadHunter.multiplier_bullet_hollow * 0.75f);
						if (this.isCutter)
						{
							potencia = 0.1f;
						}
						if (this.isCutter || this.is_golpe_critico)
						{
							// The critical flags are cleared here so the next shot rolls again.
							// The body gets 10000 power and an upward random push, and a root
							// HackOnStart cuts at the hit point.
							this.is_golpe_critico = false;
							DeadHunter.CriticalHit = false;
							zombie.activaBody(10000f, 1f, new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(1f, 1.5f), 0f) + this.mytransform.forward * 1f, hitInfo.transform, hitInfo.point, zombiePart ? zombiePart.zone_body : 0);
							HackOnStart myhack = hitInfo.transform.root.GetComponent<HackOnStart>();
							if (myhack)
							{
								myhack.manual_cutter(newhitpoint, hitInfo.normal, 0f);
							}
							this.criticalhitUI.show();
						}
						else
						{
							zombie.activaBody(WeaponsManager.selected_actual_power, DeadHunter.multiplier_bullet_hollow * damagemultiplier, potencia * WeaponsManager.forceShoot[WeaponsManager.id_arma_selected] * this.mytransform.forward, hitInfo.transform, hitInfo.point, zombiePart ? zombiePart.zone_body : 0);
						}
					}
					// Any hit on a human, alive or already dead, fails the mission unless it has
					// already ended.
					if (zombie.ishuman && !this.endgame)
					{
						DeadHunter.has_disparado_humano = true;
						DeadHunter.ultimo_humanodisparado = zombie.transform.name;
						this.final(false);
						this.endgame = true;
					}
				}
				if (flecha)
				{
					// The arrow is placed 0.01 units off the surface and parented through a new
					// empty child of the hit transform, so it stays attached as that object moves.
					GameObject newflecha = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/DH_flecha"), newhitpoint + hitInfo.normal * 0.01f, rot) as GameObject;
					newflecha.transform.LookAt(this.mytransform.position + new Vector3(UnityEngine.Random.Range(-10, 10), UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(-10, 10)));
					GameObject emptyobj = new GameObject();
					emptyobj.transform.parent = hitInfo.transform;
					newflecha.transform.parent = emptyobj.transform;
				}
				// bullethole runs before the ammo decrement, so bullets_remain ≤ 1 inside it means
				// this shot empties the magazine.
				this.bullethole(hitInfo.transform, newhitpoint + hitInfo.normal * 0.01f, rot, layer);
			}
			this.bullets_remain--;
			this.update_gui_text();
			// With rounds left, fire is blocked for one interval. When empty, time_last_fire is
			// set one interval back so no cooldown is left after the reload; radar is disabled and
			// the reload starts 0.5 seconds later.
			if (this.bullets_remain > 0)
			{
				this.time_last_fire = Time.time;
				this.desactivaButtonFire();
				base.Invoke("activaButtonFire", WeaponsManager.time_next_fire[WeaponsManager.id_arma_selected]);
			}
			else
			{
				this.time_last_fire = Time.time - WeaponsManager.time_next_fire[WeaponsManager.id_arma_selected];
				this.stop_dispara();
				if (this.allow_radar)
				{
					this.desactivaButtonRadar();
				}
				yield return new WaitForSeconds(0.5f);
				this.action_recarga();
			}
		}
		else if (this.bullets_limited && this.bullets_remain <= 0)
		{
			Debug.Log("no tienes missiles");
			this.activate_more_missiles();
		}
	}

	private void desactiveBulletCam()
	{
		Debug.Log("desactiveBulletCam");
		// If the intro rope camera is still on, the bullet camera cleanup instead skips the intro
		// ahead to startgame3. Otherwise it unfreezes the scene, restores the time scale and
		// switches back to the player cameras.
		if (!this.CamCuerda_activada)
		{
			base.CancelInvoke("desactiveBulletCam");
			this.isbulletcam_active = false;
			if (this.mycreatemutantes)
			{
				this.mycreatemutantes.UnfreezeAllanimations();
				this.mycreatemutantes.UNfreeze_rain();
			}
			Time.timeScale = DeadHunter.TimeScaleGame;
			if (this.camaraplayer)
			{
				this.camaraplayer.enabled = true;
			}
			if (this.camaraUI)
			{
				this.camaraUI.enabled = true;
			}
			if (this.camara_action_obj)
			{
				this.camara_action_obj.SetActive(false);
			}
			if (this.camaraUI_actioncam)
			{
				this.camaraUI_actioncam.enabled = false;
			}
			if (this.activeBulletCamera)
			{
				this.activeBulletCamera.enabled = false;
			}
		}
		else
		{
			base.CancelInvoke("startgame3");
			base.CancelInvoke("startgame4");
			this.startgame3();
		}
	}

	public void humano_atacado()
	{
		if (!this.endgame && !DeadHunter.MODE_CUTSCENE)
		{
			Debug.Log("HAN ATACADO A UN HUMANO!!");
			this.mensaje(LoadLanguage.gettext("HUMAN ATTACKED!!"));
			DeadHunter.humanos_alcanzados++;
			// Human hits are capped at the permitted count. Reaching it swings the death camera to
			// the last biting zombie's position and fails the mission.
			DeadHunter.humanos_alcanzados = Mathf.Min(DeadHunter.humanos_alcanzados, LoadMission.human_died_permitted);
			this.alerta_panel_humans();
			if (DeadHunter.humanos_alcanzados >= LoadMission.human_died_permitted)
			{
				Debug.Log("TODOS MUERTOS");
				this.activa_cam_muerte(this.lastzombiemordiendo_pos);
				this.final(false);
				this.endgame = true;
			}
		}
	}

	public void alerta_panel_zombies()
	{
		// Remaining = objective + converted humans − objective kills, so 5 + 1 − 5 = 1. The last
		// one pulses the panel on a loop, and other counts pulse it once for 1.5 seconds.
		int remaining = LoadMission.mission_zombies_objetive + this.humans_convert_to_zombie - DeadHunter.zombies_objetivo;
		this.zombies_uipanel_counter.text = remaining.ToString();
		this.zombies_uipanel_counter.Commit();
		if (remaining == 1)
		{
			iTween.ScaleFrom(this.zombies_uipanel_obj.gameObject, iTween.Hash("name", "panelzombie", "x", 1.2f, "y", 1.2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			if (this.music && !this.clip_tension)
			{
				return;
			}
		}
		else
		{
			iTween.ScaleFrom(this.zombies_uipanel_obj.gameObject, iTween.Hash("name", "panelzombie", "x", 1.2f, "y", 1.2f, "time", 1.5f, "easetype", "linear"));
		}
	}

	private void play_audio_tension()
	{
		// Swaps in the tension track and fades it to full volume over 2 seconds, whatever the
		// music volume setting.
		if (DeadHunter.music_volumen > 0f)
		{
			this.music.clip = this.clip_tension;
			iTween.AudioTo(this.music.gameObject, iTween.Hash("volume", 1, "time", 2, "easetype", iTween.EaseType.linear));
			this.music.Play();
		}
	}

	private void alerta_panel_humans()
	{
		this.humans_uipanel_counter.text = (LoadMission.human_died_permitted - DeadHunter.humanos_alcanzados).ToString();
		this.humans_uipanel_counter.Commit();
		iTween.ScaleFrom(this.humans_uipanel_obj.gameObject, iTween.Hash("name", "panelzombie", "x", 1.2f, "y", 1.2f, "time", 0.5f, "easetype", "linear"));
	}

	private void cancel_alerta_panel_humans()
	{
		iTween.Stop(this.humans_uipanel_obj);
	}

	private void updateSpriteColor_panel_humans(Color32 newcolor)
	{
		Debug.Log("que pasa:" + newcolor);
	}

	public void activa_cam_muerte(Vector3 human_position)
	{
		// Runs once, and only when the human limit is reached. The camera starts 2 units ahead of
		// the view, looks at the human, moves to human + (2, 5, −5) over 4 seconds and tilts to
		// 45°. step2 switches cameras 0.5 seconds later, under the black fade.
		if (DeadHunter.humanos_alcanzados >= LoadMission.human_died_permitted && !this.camaramuertefinal_activada)
		{
			if (this.triggersBulletsCams)
			{
				this.camaramuertefinal_activada = true;
				Debug.Log("ACTIVA CAMARA MUERTE!" + human_position);
				this.triggersBulletsCams.camref_whenzombiemuerde.transform.position = this.mytransform.position + this.mytransform.forward * 2f;
				this.triggersBulletsCams.camref_whenzombiemuerde.transform.rotation = this.mytransform.rotation;
				Vector3 cameraTarget = human_position + new Vector3(2f, 5f, -5f);
				iTween.MoveTo(this.triggersBulletsCams.camref_whenzombiemuerde.gameObject, iTween.Hash("position", cameraTarget, "time", 4, "delay", 1.5f, "easetype", iTween.EaseType.easeOutCubic));
				iTween.RotateTo(this.triggersBulletsCams.camref_whenzombiemuerde.gameObject, iTween.Hash("rotation", new Vector3(45f, 0f, 0f), "time", 2, "delay", 2.5f, "easetype", iTween.EaseType.easeOutBack));
				iTween.LookTo(this.triggersBulletsCams.camref_whenzombiemuerde.gameObject, iTween.Hash("looktarget", human_position, "time", 1, "delay", 0.5f, "easetype", iTween.EaseType.linear));
				if (this.camblack)
				{
					this.camblack.SendMessage("activar", SendMessageOptions.DontRequireReceiver);
				}
				base.Invoke("activa_cam_muerte_step2", 0.5f);
			}
			else
			{
				Debug.Log(" NO SE HA ACTIVA CAMARA MUERTE!");
			}
		}
	}

	private void activa_cam_muerte_step2()
	{
		this.weapon_models.SetActive(false);
		this.camaraplayer.enabled = false;
		this.triggersBulletsCams.camref_whenzombiemuerde.enabled = true;
	}

	private void activa_cam_muerte_step3()
	{
		this.mycreatemutantes.freezeAllanimations();
		this.mycreatemutantes.freeze_rain();
	}

	private void hide_cammuerde()
	{
		this.final(false);
		if (this.triggersBulletsCams)
		{
			this.triggersBulletsCams.camref_whenzombiemuerde.enabled = false;
		}
	}

	public void final(bool iscompleted)
	{
		// Status 4 makes end-of-game handling run only once. OnEndGame subscribers are called
		// before the status changes.
		if (DeadHunter.status_game == 4)
		{
			return;
		}
		if (this.OnEndGame != null)
		{
			this.OnEndGame();
		}
		DeadHunter.status_game = 4;
		sounds_emergency emergencySounds = UnityEngine.Object.FindObjectOfType<sounds_emergency>();
		if (emergencySounds)
		{
			emergencySounds.muting();
		}
		if (LoadMission.helicopter >= 1 && this.helicopter_controller)
		{
			this.helicopter_controller.stop_helicopter();
		}
		if (this.car_controller)
		{
			this.car_controller.stop_car();
		}
		if (DeadHunter.music_volumen > 0f && this.music)
		{
			iTween.AudioTo(this.music.gameObject, iTween.Hash("volume", 0, "time", 2, "easetype", iTween.EaseType.linear));
		}
		// The win sound always plays 0.5 seconds later; the fail sound is scheduled only when a
		// music source exists.
		if (iscompleted)
		{
			base.Invoke("sonido_final_win", 0.5f);
		}
		else if (this.music)
		{
			base.Invoke("sonido_final_failed", 0.5f);
		}
		if (this.fx_freeze.activeSelf)
		{
			this.fx_freeze.SetActive(false);
		}
		// Restores the unzoomed view and hides both crosshairs. optimize_cam_screen then sees
		// status 4 and resets the viewport to full screen.
		this.camaraplayer.fieldOfView = this.correctorZoomSpawnPlayer * DeadHunter.default_cam_size * DeadHunter.multiplier_cam_size_aditional;
		DeadHunter.iszoom = false;
		this.gui_zoom_mirilla.enabled = false;
		this.gui_mirilla.enabled = false;
		this.optimize_cam_screen();
		this.weapon_models.SetActive(false);
		this.scrollzoombar.gameObject.SetActive(false);
		SaveLoadData.saveFloat("last_scrollzoom", this.scrollzoombar.Value, false);
		// Bonus mode stops here; its end menu is not built by this class.
		if (DeadHunter.MODE_BONUS)
		{
			return;
		}
		if (this.cameragui)
		{
			this.cameragui.SetActive(false);
		}
		if (this.mycreatemutantes)
		{
			this.mycreatemutantes.findejuego();
			// Safe humans = permitted − hit, recorded once zombies have been told the game is
			// over.
			DeadHunter.safehumans = LoadMission.human_died_permitted - DeadHunter.humanos_alcanzados;
		}
		DeadHunter.iscompleted = iscompleted;
		if (iscompleted)
		{
			base.Invoke("creamenufinal", 1.1f);
		}
		else
		{
			base.Invoke("creamenufinal", 1.1f);
		}
	}

	private void sonido_final_failed()
	{
		if (this.music && DeadHunter.music_volumen > 0f)
		{
			this.music.loop = false;
			this.music.clip = this.clip_final_failed;
			iTween.AudioTo(this.music.gameObject, iTween.Hash("volume", DeadHunter.music_volumen * 1.5f, "time", 1, "easetype", iTween.EaseType.linear));
			this.music.Play();
		}
	}

	private void sonido_final_win()
	{
		if (this.music && DeadHunter.music_volumen > 0f)
		{
			this.music.clip = this.clip_final_ok;
			this.music.loop = false;
			iTween.AudioTo(this.music.gameObject, iTween.Hash("volume", DeadHunter.music_volumen * 1.5f, "time", 1, "easetype", iTween.EaseType.linear));
			this.music.Play();
		}
	}

	private void creamenufinal()
	{
		// Until the first weapon trial is passed, the extra menu is shown instead of the normal
		// end menu. Completing a mission unlocks the next one unless in level test mode.
		if (!DeadHunter.HasPassFirstWeaponTrialScene)
		{
			GameObject extraMenu = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/uiFinalExtra")) as GameObject;
			if (extraMenu)
			{
				extraMenu.name = "uiFinalExtra";
			}
		}
		else
		{
			GameObject finalMenu = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UIFinalGame")) as GameObject;
			if (finalMenu)
			{
				finalMenu.name = "UIFinalGame";
			}
			if (DeadHunter.iscompleted && !DeadHunter.MODE_LEVEL_TEST)
			{
				LoadMission.unlock_next_mission();
			}
		}
	}

	private void bullethole(Transform obj, Vector3 point, Quaternion rot, int tipo)
	{
		// The hit layer picks the effect: 0 and 12 concrete; 8 blood, if enabled, facing the
		// camera; 11 glass and 14 concrete both tell the object's root to "activa_alarma"; 20 is a
		// box.
		switch (tipo)
		{
		case 0:
		case 12:
			UnityEngine.Object.Instantiate(this.concretesplatter[UnityEngine.Random.Range(0, this.concretesplatter.Length)], point, rot);
			break;
		case 8:
			if (DeadHunter.show_bloodfx)
			{
				UnityEngine.Object.Instantiate(this.bloodsplatter, point, this.mytransform.rotation);
			}
			break;
		case 11:
			UnityEngine.Object.Instantiate(this.glassplatter[UnityEngine.Random.Range(0, this.glassplatter.Length)], point, rot);
			obj.root.SendMessage("activa_alarma", SendMessageOptions.DontRequireReceiver);
			break;
		case 14:
			UnityEngine.Object.Instantiate(this.concretesplatter[UnityEngine.Random.Range(0, this.concretesplatter.Length)], point, rot);
			obj.root.SendMessage("activa_alarma", SendMessageOptions.DontRequireReceiver);
			break;
		case 20:
			// Shooting a box gives back the shot counted in dispara. An active help box sets
			// status 99, which stops play, and stores the previous status on the box.
			DeadHunter.disparos--;
			if (DeadHunter.MODE_BONUS)
			{
				bonusbox bonus = obj.GetComponent<bonusbox>();
				if (bonus)
				{
					bonus.activarCaja(this.mytransform.forward, point);
				}
			}
			else
			{
				boxhelp box = obj.GetComponent<boxhelp>();
				if (box)
				{
					if (box.isActive)
					{
						int previousStatus = DeadHunter.status_game;
						DeadHunter.status_game = 99;
						box.oldstatus = previousStatus;
					}
					if (this.bullets_remain <= 1)
					{
						box.desactivarCaja(this.mytransform.forward, point, true);
					}
					else
					{
						box.desactivarCaja(this.mytransform.forward, point, false);
					}
				}
			}
			break;
		}
	}

	private void activabody()
	{
	}

	/// <summary>
	/// Scheduled 0.1 seconds after each shot; it ends the shot window and hides the muzzle flash.
	/// </summary>
	private void end_dispara()
	{
		this.isfiring = false;
		this.muzzleFlashFront.active = false;
	}

	public void add_zombie_panels_zombies()
	{
		if (!DeadHunter.MODE_CUTSCENE)
		{
			Debug.Log("adding a new zombie in panel");
			// Each human turned into a zombie adds one to the remaining count shown on the panel.
			this.humans_convert_to_zombie++;
			this.alerta_panel_zombies();
		}
	}

	private void create_panels_zombies_humans()
	{
		// The humans panel is hidden when at most one hit is permitted.
		if (LoadMission.human_died_permitted <= 1)
		{
			this.humans_uipanel_obj.SetActive(false);
		}
		else
		{
			this.humans_uipanel_counter.text = (LoadMission.human_died_permitted - DeadHunter.humanos_alcanzados).ToString();
			this.humans_uipanel_counter.Commit();
		}
		this.zombies_uipanel_counter.text = LoadMission.mission_zombies_objetive.ToString();
		this.zombies_uipanel_counter.Commit();
	}

	private void createweaponmodels()
	{
		// Destroys the previous model first. A lent weapon creates only one model and leaves the
		// secondary unset. "spawnweapon" marks the muzzle point, and the radar model starts
		// hidden.
		if (this.weapon_object != null)
		{
			UnityEngine.Object.Destroy(this.weapon_object);
		}
		if (LoadMission.armamento_especifico)
		{
			DeadHunter.es_arma_cedida = true;
			DeadHunter.id_arma_cedida = LoadMission.temporal_arma_cedida_id;
			this.weapon_object = WeaponsManager.InstantiateWeapon(LoadMission.temporal_arma_cedida_id);
			this.weapon_object.transform.parent = this.weapon_models.transform;
			this.spawnweapon_principal = this.weapon_object.transform.FindChild("spawnweapon");
		}
		else
		{
			this.weapon_object = WeaponsManager.InstantiateWeapon(WeaponsManager.id_arma_primaria);
			this.weapon_object.transform.parent = this.weapon_models.transform;
			this.spawnweapon_principal = this.weapon_object.transform.FindChild("spawnweapon");
			this.weapon_object_secundaria = WeaponsManager.InstantiateWeapon(WeaponsManager.id_arma_secundaria);
			this.weapon_object_secundaria.transform.parent = this.weapon_models.transform;
			this.spawnweapon_secundaria = this.weapon_object_secundaria.transform.FindChild("spawnweapon");
		}
		this.weapon_object_radar = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/radarcells_game")) as GameObject;
		this.weapon_object_radar.transform.parent = this.weapon_models.transform;
		this.weapon_object_radar.SetActive(false);
		this.myradarcontrol = this.weapon_object_radar.GetComponent<RadarControl>();
	}

	private void getweaponmodel()
	{
		if (!LoadMission.armamento_especifico)
		{
			WeaponsManager.update_parameters_selected();
			if (WeaponsManager.id_arma_selected == WeaponsManager.id_arma_primaria)
			{
				// A slot count of 0 means unused and is filled to capacity. A slot emptied by
				// firing is also refilled on the next swap.
				if (this.bullets_remain_primaria == 0)
				{
					this.bullets_remain_primaria = WeaponsManager.selected_actual_capacity;
				}
				this.bullets_remain = this.bullets_remain_primaria;
				this.weapon_object.SetActive(true);
				this.weapon_object_secundaria.SetActive(false);
				this.rifle_animation = this.weapon_object.GetComponent<Animation>();
				if (this.spawnweapon_principal)
				{
					this.spawnPoint.position = this.spawnweapon_principal.position;
					this.muzzleFlashFront.transform.position = this.spawnweapon_principal.position;
				}
			}
			else
			{
				if (this.bullets_remain_secundaria == 0)
				{
					this.bullets_remain_secundaria = WeaponsManager.selected_actual_capacity;
				}
				this.bullets_remain = this.bullets_remain_secundaria;
				this.weapon_object.SetActive(false);
				this.weapon_object_secundaria.SetActive(true);
				this.rifle_animation = this.weapon_object_secundaria.GetComponent<Animation>();
				if (this.spawnweapon_secundaria)
				{
					this.spawnPoint.position = this.spawnweapon_secundaria.position;
					this.muzzleFlashFront.transform.position = this.spawnweapon_secundaria.position;
				}
			}
		}
		else
		{
			// A lent weapon always starts full and disables swapping for the whole mission.
			WeaponsManager.update_parameters_arma_cedida();
			this.bullets_remain_primaria = WeaponsManager.selected_actual_capacity;
			this.bullets_remain = this.bullets_remain_primaria;
			this.weapon_object.SetActive(true);
			this.rifle_animation = this.weapon_object.GetComponent<Animation>();
			if (this.spawnweapon_principal)
			{
				this.spawnPoint.position = this.spawnweapon_principal.position;
				this.muzzleFlashFront.transform.position = this.spawnweapon_principal.position;
			}
			this.allow_swap_weapon = false;
			this.btn_cambiarweapon.SetActive(false);
		}
		// Missile weapons take their count from saved "missiles", or for a lent weapon from the
		// objective count, replacing the magazine count set above.
		if (WeaponsManager.tipo_recarga[WeaponsManager.id_arma_selected] == 3)
		{
			this.bullets_limited = true;
			if (!LoadMission.armamento_especifico)
			{
				this.bullets_remain = SaveLoadData.loadInt("missiles", 0);
			}
			else
			{
				this.bullets_remain = LoadMission.mission_zombies_objetive;
			}
		}
		else
		{
			this.bullets_limited = false;
		}
		// Automatic weapons play the shot clips 4 times faster, so one clip fits their fire
		// interval.
		if (WeaponsManager.automatic[WeaponsManager.id_arma_selected] == 1)
		{
			this.hand_animator["shoot_dragunov"].speed = 4f;
			this.rifle_animation["shoot"].speed = 4f;
		}
		else if (this.rifle_animation.animation["shoot"])
		{
			this.hand_animator["shoot_dragunov"].speed = 1f;
			this.rifle_animation["shoot"].speed = 1f;
		}
		if (this.rifle_animation.animation["idle"])
		{
			this.hand_animator.PlayQueued("idle");
			this.rifle_animation.PlayQueued("idle");
		}
		else if (this.rifle_animation.animation["idle_pistol"])
		{
			this.hand_animator.Play("idle_pistol");
			this.rifle_animation.Play("idle_pistol");
		}
		else if (this.rifle_animation.animation["idle_rpg"])
		{
			this.hand_animator.Play("idle_rpg");
			this.rifle_animation.Play("idle_rpg");
		}
		else if (this.rifle_animation.animation["idle_arc"])
		{
			this.hand_animator.Play("idle_rpg");
			this.rifle_animation.Play("idle_arc");
		}
		if (WeaponsManager.tipo_recarga[WeaponsManager.id_arma_selected] == 3)
		{
			this.create_misil();
		}
		// Weapon 26 turns on cutter mode: each hit is critical and sets 10 × damage_objetive.
		if (WeaponsManager.id_arma_selected == 26)
		{
			this.isCutter = true;
		}
		else
		{
			this.isCutter = false;
		}
		this.update_gui_text();
	}

	private void create_misil()
	{
		this.hand_animator.Play("idle_rpg");
		this.rifle_animation.Play("idle_rpg");
		// A loaded missile is created only with ammo left. It stays parented to the weapon models
		// until dispara detaches it.
		if (this.bullets_remain > 0 && this.bullets_limited)
		{
			this.misil_created = UnityEngine.Object.Instantiate(this.MisilwithCamprefab, this.spawnMisilPoint.position, this.spawnMisilPoint.rotation) as GameObject;
			this.misil_created.transform.parent = this.weapon_models.transform;
		}
	}

	/// <summary>
	/// Re-reads all four power-up counts from saved data and refreshes their buttons.
	/// </summary>
	public void update_powers_from_secretbox()
	{
		this.balas_especiales = SaveLoadData.loadInt("bullets_hollow", 0);
		this.spankys = SaveLoadData.loadInt("spankys", 0);
		this.dogs = SaveLoadData.loadInt("dogs_received", 0);
		this.radarcells = SaveLoadData.loadInt("radarcells", 0);
		this.update_extrapowers();
	}

	private void update_extrapowers()
	{
		// Buttons for power-ups not allowed are hidden. Active ones are drawn in color_iluminado
		// with their timer shown, and the rest are grey.
		if (!this.allow_spankys)
		{
			this.spanky_btn.SetActive(false);
		}
		if (!this.allow_hollows)
		{
			this.bullets_btn.SetActive(false);
		}
		if (!this.allow_dogs)
		{
			this.dog_btn.SetActive(false);
		}
		if (!this.allow_radar)
		{
			this.radar_btn.SetActive(false);
		}
		this.spankys_text.text = this.spankys.ToString();
		this.spankys_text.Commit();
		this.bullets_hollow.text = this.balas_especiales.ToString();
		this.bullets_hollow.Commit();
		this.dogs_text.text = this.dogs.ToString();
		this.dogs_text.Commit();
		this.radar_text.text = this.radarcells.ToString();
		this.radar_text.Commit();
		if (this.bool_spankys)
		{
			this.spanky_btn_sprite.color = this.color_iluminado;
			this.spankys_timer_text.gameObject.SetActive(true);
		}
		else
		{
			this.spanky_btn_sprite.color = Color.grey;
			this.spankys_timer_text.gameObject.SetActive(false);
		}
		if (this.bool_balasespeciales)
		{
			this.bullets_btn_sprite.color = this.color_iluminado;
			this.bullets_timer_hollow.gameObject.SetActive(true);
		}
		else
		{
			this.bullets_btn_sprite.color = Color.grey;
			this.bullets_timer_hollow.gameObject.SetActive(false);
		}
		if (this.bool_dogs)
		{
			this.dog_btn_sprite.color = this.color_iluminado;
			this.dogs_timer_text.gameObject.SetActive(true);
		}
		else
		{
			this.dog_btn_sprite.color = Color.grey;
			this.dogs_timer_text.gameObject.SetActive(false);
		}
		if (this.bool_radar)
		{
			this.radar_btn_sprite.color = this.color_iluminado;
			this.radar_timer_text.gameObject.SetActive(true);
		}
		else
		{
			this.radar_btn_sprite.color = Color.grey;
			this.radar_timer_text.gameObject.SetActive(false);
		}
	}

	private void activate_powerup()
	{
		this.ui_aceptar_powerup.SetActive(false);
		// Codes: 1 spanky, 2 hollow bullets, 3 dog, 4 missiles, 5 radar (a coroutine).
		// no_activate_powerup then closes the window and resumes time at scale 1.
		switch (this.pre_select_powerup)
		{
		case 1:
			this.post_activate_spanky();
			break;
		case 2:
			this.post_activate_bullet_hollow();
			break;
		case 3:
			this.post_activate_dog_helper();
			break;
		case 4:
			this.post_activate_more_missiles();
			break;
		case 5:
			base.StartCoroutine("post_activate_radar");
			break;
		}
		this.no_activate_powerup();
	}

	private void no_activate_powerup()
	{
		this.mycreatemutantes.activar_warnings();
		// Clearing isfiring releases the input lock set when the window opened.
		this.isfiring = false;
		DeadHunter.is_ui_window_opened = false;
		this.ui_aceptar_powerup.SetActive(false);
		this.ui_comprar_mas.SetActive(false);
		this.pre_select_powerup = 0;
		this.pre_tipo_moneda = 0;
		this.pre_valor_moneda = 0;
		Time.timeScale = 1f;
		this.purchasing_opened = false;
	}

	private void open_comprar_mas()
	{
		this.ui_aceptar_powerup.SetActive(false);
		this.ui_comprar_mas_money_icon.SetActive(false);
		this.ui_comprar_mas_gold_icon.SetActive(false);
		// Pauses the game with time scale 0. Prices and currency come from WeaponsManager entries
		// 12, 13, 14 and 16 for codes 1, 2, 4 and 5. Currency 0 shows the money icon and any other
		// value the gold icon.
		Time.timeScale = 0f;
		DeadHunter.is_ui_window_opened = true;
		this.ui_comprar_mas.SetActive(true);
		this.pre_tipo_moneda = 0;
		this.pre_valor_moneda = 0;
		switch (this.pre_select_powerup)
		{
		case 1:
			Debug.Log("SPANKY:" + WeaponsManager.price[12] + " TIPO " + WeaponsManager.ismoneyorgold[12]);
			this.pre_tipo_moneda = WeaponsManager.ismoneyorgold[12];
			this.pre_valor_moneda = WeaponsManager.price[12];
			this.ui_comprar_mas_title.text = LoadLanguage.gettext("YOU DONT HAVE ANY SPANKY BAR AVAILABLE");
			break;
		case 2:
			this.pre_tipo_moneda = WeaponsManager.ismoneyorgold[13];
			this.pre_valor_moneda = WeaponsManager.price[13];
			this.ui_comprar_mas_title.text = LoadLanguage.gettext("YOU DONT HAVE ANY HOLLOW BULLETS AVAILABLE");
			break;
		case 4:
			this.pre_tipo_moneda = WeaponsManager.ismoneyorgold[14];
			this.pre_valor_moneda = WeaponsManager.price[14];
			this.ui_comprar_mas_title.text = LoadLanguage.gettext("YOU DONT HAVE ANY MISSILES AVAILABLE");
			break;
		case 5:
			this.pre_tipo_moneda = WeaponsManager.ismoneyorgold[16];
			this.pre_valor_moneda = WeaponsManager.price[16];
			this.ui_comprar_mas_title.text = LoadLanguage.gettext("YOU DONT HAVE ANY RADAR CELLS AVAILABLE");
			break;
		}
		this.ui_comprar_mas_title.Commit();
		if (this.pre_tipo_moneda == 0)
		{
			this.ui_comprar_mas_money_icon.SetActive(true);
			this.ui_comprar_mas_money_value.text = this.pre_valor_moneda.ToString();
			this.ui_comprar_mas_money_value.Commit();
		}
		else
		{
			this.ui_comprar_mas_gold_icon.SetActive(true);
			this.ui_comprar_mas_gold_value.text = this.pre_valor_moneda.ToString();
			this.ui_comprar_mas_gold_value.Commit();
		}
	}

	private void comprar_una_mas()
	{
		int money = SaveLoadData.loadInt("money", 0);
		int gold = SaveLoadData.loadInt("gold", 0);
		string currencyKey = "";
		int balance = 0;
		// A currency type other than 0 or 1 leaves the balance at 0, so any positive price opens
		// the store.
		if (this.pre_tipo_moneda == 0)
		{
			currencyKey = "money";
			balance = money;
		}
		else if (this.pre_tipo_moneda == 1)
		{
			currencyKey = "gold";
			balance = gold;
		}
		if (balance < this.pre_valor_moneda)
		{
			this.open_IAP_purchases();
		}
		else
		{
			// Deducts the price, adds one pack (shop_pack_consumibles_count) and activates at
			// once. Missile and radar counts are saved here because their activation paths do not
			// save them.
			SaveLoadData.saveInt(currencyKey, balance - this.pre_valor_moneda, false);
			switch (this.pre_select_powerup)
			{
			case 1:
				this.spankys += DeadHunter.shop_pack_consumibles_count;
				Debug.Log("te has gastado" + this.pre_valor_moneda);
				this.activate_powerup();
				break;
			case 2:
				this.balas_especiales += DeadHunter.shop_pack_consumibles_count;
				this.activate_powerup();
				break;
			case 3:
				return;
			case 4:
				this.bullets_remain += DeadHunter.shop_pack_consumibles_count;
				SaveLoadData.saveInt("missiles", this.bullets_remain, false);
				this.activate_powerup();
				break;
			case 5:
				this.radarcells += DeadHunter.shop_pack_consumibles_count;
				SaveLoadData.saveInt("radarcells", this.radarcells, false);
				this.activate_powerup();
				break;
			}
		}
	}

	private void open_IAP_purchases()
	{
		Time.timeScale = 0f;
		this.purchasing_opened = true;
		DeadHunter.is_ui_window_opened = true;
		GameObject storeObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/uiIAPurchases")) as GameObject;
		DHStorekit storekit = storeObj.GetComponent<DHStorekit>();
		if (storekit)
		{
			// The store opens on page 1 for money and page 2 for gold, and receives the purchase
			// window.
			if (this.pre_tipo_moneda == 0)
			{
				storekit.pre_load_store(1, this.ui_comprar_mas);
			}
			else
			{
				storekit.pre_load_store(2, this.ui_comprar_mas);
			}
		}
	}

	private void activate_more_missiles()
	{
		this.pre_select_powerup = 4;
		Time.timeScale = 0f;
		// The missile window reuses the purchase flow with code 4 and locks input like the other
		// power-ups.
		this.isfiring = true;
		DeadHunter.is_ui_window_opened = true;
		this.open_comprar_mas();
	}

	private void post_activate_more_missiles()
	{
		Debug.Log("post_activate_more_missiles activate");
		// The missiles were already added by comprar_una_mas; this only reloads the missile and
		// re-enables fire.
		this.create_misil();
		this.activaButtonFire();
		this.update_gui_text();
	}

	private void activate_bullet_hollow()
	{
		if (this.bool_balasespeciales)
		{
			return;
		}
		this.mycreatemutantes.desactivar_warnings();
		this.pre_select_powerup = 2;
		Time.timeScale = 0f;
		this.isfiring = true;
		DeadHunter.is_ui_window_opened = true;
		// With bullets in stock, it asks for confirmation or activates at once depending on
		// open_question_powerups. Otherwise it opens the purchase window.
		if (this.balas_especiales > 0 && !this.bool_balasespeciales)
		{
			if (this.open_question_powerups)
			{
				this.ui_aceptar_powerup.SetActive(true);
			}
			else
			{
				this.activate_powerup();
			}
			this.aceptar_powerup_text.text = LoadLanguage.gettext("ARE YOU SURE YOU WANT TO USE HOLLOW BULLETS?");
			this.aceptar_powerup_text.Commit();
		}
		else
		{
			Debug.Log("debes mostrar comprar powerup");
			this.open_comprar_mas();
		}
	}

	private void post_activate_bullet_hollow()
	{
		// Lasts tiempo_para_consumibles seconds. It sets the damage multiplier to 8.1, makes every
		// hit critical and blocks radar. The consumed metric goes up even when nothing was spent.
		if (this.balas_especiales > 0 && !this.bool_balasespeciales)
		{
			this.allow_golpe_critico = true;
			DeadHunter.hollowbullets_usados++;
			this.balas_especiales--;
			this.actual_timer_bullets = Time.time;
			base.InvokeRepeating("counterdown_bullet", 0f, 1f);
			this.desactivaButtonRadar();
			this.bool_balasespeciales = true;
			DeadHunter.multiplier_bullet_hollow = 8.1f;
			SaveLoadData.saveInt("bullets_hollow", this.balas_especiales, true);
			this.fx_freeze.SetActive(true);
			this.fx_freeze.SendMessage("activared", SendMessageOptions.DontRequireReceiver);
			Metricas.estadisticas_saveIntIncremental("hollow_bullets_usados", 1);
			this.update_extrapowers();
			iTween.ScaleTo(this.bullets_btn_sprite.transform.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
			this.bullets_btn_sprite_bg.spriteId = 2;
			if (DeadHunter.tutorial_status <= 5)
			{
				DeadHunter.tutorial_status = 6;
			}
			if (DeadHunter.ALLOW_LOGGER)
			{
				ScreenCapture.logger_add_line("CONSUMES UN HOLLOW BULLET");
			}
		}
		Metricas.played_bulletshollows_consumidos++;
	}

	private void counterdown_bullet()
	{
		float now = Time.time;
		if (now < this.actual_timer_bullets + DeadHunter.tiempo_para_consumibles)
		{
			// Shows whole seconds left, rounded down: a 30-second power started at 100 shows "17s"
			// at 112.4. Time.time is scaled time, so paused time does not count.
			this.bullets_timer_hollow.text = Mathf.FloorToInt(this.actual_timer_bullets + DeadHunter.tiempo_para_consumibles - now) + "s";
			this.bullets_timer_hollow.Commit();
			return;
		}
		// When time runs out, it resets the multiplier to 1, turns off forced criticals and gives
		// radar back.
		base.CancelInvoke("counterdown_bullet");
		iTween.Stop(this.bullets_btn_sprite.transform.gameObject);
		this.bullets_btn_sprite_bg.spriteId = 9;
		DeadHunter.multiplier_bullet_hollow = 1f;
		this.bool_balasespeciales = false;
		this.allow_golpe_critico = false;
		this.activarButtonRadar();
		this.update_extrapowers();
	}

	private void activate_spanky()
	{
		if (this.bool_spankys)
		{
			return;
		}
		this.pre_select_powerup = 1;
		this.mycreatemutantes.desactivar_warnings();
		Time.timeScale = 0f;
		this.isfiring = true;
		DeadHunter.is_ui_window_opened = true;
		if (this.spankys > 0)
		{
			if (this.open_question_powerups)
			{
				this.ui_aceptar_powerup.SetActive(true);
			}
			else
			{
				this.activate_powerup();
			}
			this.aceptar_powerup_text.text = LoadLanguage.gettext("ARE YOU SURE YOU WANT TO USE SPANKY BAR?");
			this.aceptar_powerup_text.Commit();
		}
		else
		{
			Debug.Log("debes mostrar comprar powerup spankys");
			this.open_comprar_mas();
		}
	}

	private void post_activate_spanky()
	{
		// Slows zombie animations, freezes rain, slows any vehicle and halves aim sway in moveCam.
		// Radar stays blocked until the countdown ends.
		if (this.spankys > 0 && !this.bool_spankys)
		{
			DeadHunter.spankys_usados++;
			this.spankys--;
			this.bool_spankys = true;
			this.fx_freeze.SetActive(true);
			this.fx_freeze.SendMessage("activafreeze", SendMessageOptions.DontRequireReceiver);
			this.desactivaButtonRadar();
			this.actual_timer_spanky = Time.time;
			base.InvokeRepeating("counterdown_spanky", 0f, 1f);
			SaveLoadData.saveInt("spankys", this.spankys, true);
			Metricas.estadisticas_saveIntIncremental("spankys_usados", 1);
			this.mycreatemutantes.UpdateSpeedAllanimations(true);
			this.mycreatemutantes.activarSpankyMatZombies();
			this.mycreatemutantes.freeze_rain();
			if (this.helicopter_controller)
			{
				this.helicopter_controller.slowmotion_ON();
			}
			if (this.car_controller)
			{
				this.car_controller.slowmotion_ON();
			}
			this.update_extrapowers();
			iTween.ScaleTo(this.spanky_btn_sprite.transform.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
			Debug.Log("activado spanky");
			this.spanky_btn_sprite_bg.spriteId = 2;
			if (DeadHunter.tutorial_status <= 5)
			{
				DeadHunter.tutorial_status = 6;
			}
			Metricas.played_spankys_consumidos++;
			if (DeadHunter.ALLOW_LOGGER)
			{
				ScreenCapture.logger_add_line("CONSUMES UN SPANKY");
			}
		}
	}

	private void counterdown_spanky()
	{
		float now = Time.time;
		if (now < this.actual_timer_spanky + DeadHunter.tiempo_para_consumibles)
		{
			this.spankys_timer_text.text = Mathf.FloorToInt(this.actual_timer_spanky + DeadHunter.tiempo_para_consumibles - now) + "s";
			this.spankys_timer_text.Commit();
			return;
		}
		base.CancelInvoke("counterdown_spanky");
		this.spanky_btn_sprite_bg.spriteId = 9;
		iTween.Stop(this.spanky_btn_sprite.transform.gameObject);
		this.mycreatemutantes.UpdateSpeedAllanimations(false);
		this.mycreatemutantes.desactivarSpankyMatZombies();
		this.mycreatemutantes.UNfreeze_rain();
		this.bool_spankys = false;
		if (this.helicopter_controller)
		{
			this.helicopter_controller.slowmotion_OFF();
		}
		if (this.car_controller)
		{
			this.car_controller.slowmotion_OFF();
		}
		this.activarButtonRadar();
		this.update_extrapowers();
	}

	/// <summary>
	/// Refused while reloading or during a spanky. A second press while radar is active turns it
	/// off.
	/// </summary>
	private void activate_radar()
	{
		if (this.is_reloading)
		{
			return;
		}
		if (this.bool_spankys)
		{
			return;
		}
		if (!this.bool_radar)
		{
			this.pre_select_powerup = 5;
			Time.timeScale = 0f;
			this.isfiring = true;
			DeadHunter.is_ui_window_opened = true;
			if (this.radarcells > 0)
			{
				if (this.open_question_powerups)
				{
					this.ui_aceptar_powerup.SetActive(true);
				}
				else
				{
					this.activate_powerup();
				}
				this.aceptar_powerup_text.text = LoadLanguage.gettext("ARE YOU SURE YOU WANT TO USE A RADAR CELL?");
				this.aceptar_powerup_text.Commit();
			}
			else
			{
				Debug.Log("debes mostrar comprar powerup spankys");
				this.open_comprar_mas();
			}
		}
		else
		{
			base.StartCoroutine("desactivar_radar");
		}
	}

	private IEnumerator post_activate_radar()
	{
		if (this.radarcells > 0 && !this.bool_radar)
		{
			DeadHunter.radarcells_usados++;
			this.radarcells--;
			this.bool_radar = true;
			// The zoom is dropped at once so the radar model is not hidden behind the scope.
			if (DeadHunter.iszoom)
			{
				this.quitarzoomya();
			}
			this.mycreatemutantes.freezeAllanimations();
			this.mycreatemutantes.activarRadarMatPersons();
			this.mycreatemutantes.freezeSceneAnimations();
			this.mycreatemutantes.freeze_rain();
			this.desactivaButtonSpanky();
			this.desactivaButtonHollowBullets();
			this.desactivaButtonDogs();
			this.btn_fire.SetActive(false);
			this.btn_zoom.SetActive(false);
			this.btn_recargarmanual.SetActive(false);
			this.btn_cambiarweapon.SetActive(false);
			this.btn_panelbalas.SetActive(false);
			this.weapon_zoomINOUT.Play("weaponChange");
			if (this.myradarcontrol)
			{
				this.myradarcontrol.activarRadar();
			}
			// Waits 0.1 seconds, timed with the weapon-change animation, before showing the radar
			// model and hiding the active weapon. The current hand clip name is saved so it can be
			// restored later.
			yield return new WaitForSeconds(0.1f);
			this.weapon_object_radar.SetActive(true);
			if (WeaponsManager.id_arma_secundaria == WeaponsManager.id_arma_selected)
			{
				this.weapon_object_secundaria.SetActive(false);
			}
			else
			{
				this.weapon_object.SetActive(false);
			}
			this.old_handanimation = this.hand_animator.animation.clip.name;
			this.hand_animator.Play("idle_rpg");
			this.actual_timer_radar = Time.time;
			base.InvokeRepeating("counterdown_radar", 0f, 1f);
			SaveLoadData.saveInt("radarcells", this.radarcells, true);
			Metricas.estadisticas_saveIntIncremental("radarcells_usados", 1);
			this.update_extrapowers();
			iTween.ScaleTo(this.radar_btn_sprite.transform.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
			this.radar_btn_sprite_bg.spriteId = 2;
			Metricas.played_radar_consumidos++;
			if (DeadHunter.ALLOW_LOGGER)
			{
				ScreenCapture.logger_add_line("CONSUMES UN RADAR CELL");
			}
		}
	}

	private void counterdown_radar()
	{
		// Ticks do nothing outside play, but scaled time keeps running there. If the period has
		// passed on return, radar turns off at the next tick.
		if (DeadHunter.status_game != 2)
		{
			return;
		}
		float now = Time.time;
		if (now < this.actual_timer_radar + DeadHunter.tiempo_para_radar)
		{
			this.radar_timer_text.text = Mathf.FloorToInt(this.actual_timer_radar + DeadHunter.tiempo_para_radar - now) + "s";
			this.radar_timer_text.Commit();
			if (DeadHunter.effects_volumen > 0f)
			{
				// Each tick plays the radar sound 0.5 seconds later when effects are on.
				base.Invoke("sound_radar", 0.5f);
			}
		}
		else
		{
			base.StartCoroutine("desactivar_radar");
		}
	}

	private void sound_radar()
	{
		this.disparo_sound.PlayOneShot(this.radar_soundclip, DeadHunter.effects_volumen);
	}

	public void desactivar_radar_from_radar()
	{
		if (this.bool_radar)
		{
			base.StartCoroutine("desactivar_radar");
		}
	}

	private IEnumerator desactivar_radar()
	{
		// Undoes post_activate_radar in reverse order, with a 0.25-second pause during the
		// weapon-change animation before the controls and weapon model return.
		base.CancelInvoke("counterdown_radar");
		this.weapon_zoomINOUT.Play("weaponChange");
		this.mycreatemutantes.UnfreezeAllanimations();
		this.mycreatemutantes.desactivarRadarMatPersons();
		this.mycreatemutantes.unfreezeSceneAnimations();
		this.mycreatemutantes.UNfreeze_rain();
		yield return new WaitForSeconds(0.25f);
		if (this.myradarcontrol)
		{
			this.myradarcontrol.desactivarRadar();
		}
		iTween.ScaleTo(this.radar_btn_sprite.transform.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", "linear"));
		this.bool_radar = false;
		this.radar_btn_sprite_bg.spriteId = 9;
		this.activarButtonHollowBullets();
		this.activarButtonSpanky();
		this.activarButtonDogs();
		this.weapon_object_radar.SetActive(false);
		if (WeaponsManager.id_arma_secundaria == WeaponsManager.id_arma_selected)
		{
			this.weapon_object_secundaria.SetActive(true);
		}
		else
		{
			this.weapon_object.SetActive(true);
		}
		this.btn_fire.SetActive(true);
		this.btn_zoom.SetActive(true);
		this.btn_recargarmanual.SetActive(true);
		this.btn_panelbalas.SetActive(true);
		if (this.allow_swap_weapon)
		{
			this.btn_cambiarweapon.SetActive(true);
		}
		// The saved hand clip is replayed unless the stored name is empty.
		if (this.old_handanimation != "")
		{
			this.hand_animator.Play(this.old_handanimation);
		}
		this.update_extrapowers();
	}

	public void add_dogs_from_fb()
	{
		// Replaces, rather than adds to, the dog count with the login reward, then goes through
		// the normal confirmation.
		this.dogs = DeadHunter.dogs_for_login_facebook;
		this.activate_dog_helper();
	}

	private void activate_dog_helper()
	{
		if (this.bool_dogs)
		{
			return;
		}
		// Dogs always ask for confirmation, whatever open_question_powerups is set to. With none
		// left, a login prompt prefab opens, and pause is blocked while login_to_fb_opened is set.
		if (this.dogs > 0)
		{
			this.isfiring = true;
			DeadHunter.is_ui_window_opened = true;
			Time.timeScale = 0f;
			this.ui_aceptar_powerup.SetActive(true);
			this.pre_select_powerup = 3;
			this.aceptar_powerup_text.text = LoadLanguage.gettext("ARE YOU SURE YOU WANT TO USE A HELPER DOG?");
			this.aceptar_powerup_text.Commit();
		}
		else
		{
			this.pre_select_powerup = 3;
			Debug.Log("debes loguearte a facebook");
			UnityEngine.Object.Instantiate(Resources.Load("Prefabs/ui_question_login_fb"));
			this.login_to_fb_opened = true;
		}
	}

	private void post_activate_dog_helper()
	{
		if (this.dogs > 0 && !this.bool_dogs)
		{
			DeadHunter.dogs_usados++;
			this.dogs--;
			this.bool_dogs = true;
			Metricas.played_dogs_consumidos++;
			this.desactivaButtonRadar();
			this.actual_timer_dog = Time.time;
			base.InvokeRepeating("counterdown_dog_helper", 0f, 1f);
			// Dogs are saved under "dogs_received", the same key Start and
			// update_powers_from_secretbox read.
			SaveLoadData.saveInt("dogs_received", this.dogs, false);
			Metricas.estadisticas_saveIntIncremental("dogs_usados", 1);
			this.createDog();
			this.update_extrapowers();
			iTween.ScaleTo(this.dog_btn_sprite.transform.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", "linear", "looptype", iTween.LoopType.pingPong));
			Debug.Log("activado dog");
			this.dog_btn_sprite_bg.spriteId = 2;
			if (DeadHunter.ALLOW_LOGGER)
			{
				ScreenCapture.logger_add_line("CONSUMES UN DOG");
			}
		}
	}

	private void counterdown_dog_helper()
	{
		float now = Time.time;
		// Dogs use action_dog_time_buttonactive as their duration, not the shared consumable time.
		if (now < this.actual_timer_dog + DeadHunter.action_dog_time_buttonactive)
		{
			this.dogs_timer_text.text = Mathf.FloorToInt(this.actual_timer_dog + DeadHunter.action_dog_time_buttonactive - now) + "s";
			this.dogs_timer_text.Commit();
			return;
		}
		base.CancelInvoke("counterdown_dog_helper");
		this.dog_btn_sprite_bg.spriteId = 9;
		iTween.Stop(this.dog_btn_sprite.transform.gameObject);
		this.activarButtonRadar();
		this.bool_dogs = false;
		this.update_extrapowers();
	}

	private void createDog()
	{
		// Targets the zombie createmutantes ranks as most dangerous; if that is a human, no dog is
		// made. The dog spawns at the person the zombie is after, or 1.2 units in front of the
		// zombie.
		PersonControl2 target = this.mycreatemutantes.zombieMasPeligrosoParaPerro();
		if (target && !target.ishuman)
		{
			Debug.Log("creo perro");
			Transform dogTarget = target.transform;
			Vector3 dogPosition = target.transform.position;
			if (target.targetOfthePerson != null)
			{
				dogTarget = target.targetOfthePerson;
				dogPosition = target.targetOfthePerson.position;
				Debug.Log("zombie target person:" + dogTarget);
			}
			else
			{
				dogPosition = target.transform.position + target.transform.forward * 1.2f;
			}
			List<Transform> waypoints = new List<Transform>();
			// The zombie's intermediate waypoints are added in reverse, followed by the zombie
			// itself. The dog's initialpos is set to its target and targetOfthePerson to the
			// zombie's own initialpos.
			if (target.waypoints_intermedios.Count > 0)
			{
				for (int i = target.waypoints_intermedios.Count - 1; i >= 0; i--)
				{
					waypoints.Add(target.waypoints_intermedios[i]);
				}
			}
			waypoints.Add(target.gameObject.transform);
			Transform personInitialPos = target.initialpos;
			GameObject dogObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/dog"), dogPosition, Quaternion.identity) as GameObject;
			this.mycreatemutantes.create_dog_warning();
			this.mycreatemutantes.dogstr.Add(dogObj.transform);
			dogControl dog = dogObj.GetComponent<dogControl>();
			dog.initialpos = dogTarget;
			this.mycreatemutantes.dogs_controls.Add(dog);
			dog.waypoints_intermedios = waypoints;
			dog.targetOfthePerson = personInitialPos;
			dog.isActive = true;
		}
	}

	private void mensaje(string texto)
	{
		this.ui_sms.renderer.enabled = true;
		this.ui_sms.text = texto;
		this.ui_sms.Commit();
		// Messages stay for 3 seconds before hide_mensaje clears the text and hides the renderer.
		base.Invoke("hide_mensaje", 3f);
	}

	private void hide_mensaje()
	{
		this.ui_sms.renderer.enabled = false;
		this.ui_sms.text = "";
		this.ui_sms.Commit();
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		// Leaving the app during play, outside bonus mode, opens the pause panel.
		if (pauseStatus && DeadHunter.status_game == 2 && !DeadHunter.MODE_BONUS)
		{
			this.pause();
		}
	}

	private void pause()
	{
		// No pause panel while an action camera, the login prompt or a store is open, or outside
		// play. The scroll zoom position is saved each time the panel opens.
		if (this.camara_action_obj.activeSelf)
		{
			return;
		}
		if (this.login_to_fb_opened)
		{
			return;
		}
		if (this.purchasing_opened)
		{
			return;
		}
		if (DeadHunter.status_game != 2)
		{
			return;
		}
		GameObject pauseObj = UnityEngine.Object.Instantiate(this.panel_pause_template) as GameObject;
		pauseObj.name = "pause";
		ControlPause controlPause = pauseObj.GetComponent<ControlPause>();
		if (controlPause)
		{
			controlPause.uicamera = this.camaraUI;
		}
		SaveLoadData.saveFloat("last_scrollzoom", this.scrollzoombar.Value, false);
	}

	public void activarCamMordido(Vector3 pos)
	{
		// Detaches the bitten-camera object from its parent, enables it at pos and turns it off
		// again 12 seconds later.
		this.CamMordido_obj.parent = null;
		this.CamMordido.enabled = true;
		this.CamMordido.transform.position = pos;
		this.CamMordido_triangle.SetActive(true);
		base.Invoke("desactivarCamMordido", 12f);
	}

	private void desactivarCamMordido()
	{
		this.CamMordido.enabled = false;
		this.CamMordido_triangle.SetActive(false);
	}

	/// <summary>
	/// Raised from final, before status becomes 4, at most once per game.
	/// </summary>
	public event Action OnEndGame;

	public Transform weapon_offset;

	/// <summary>
	/// Replaced in Start with LoadMission.SpawnPlayerID; it indexes spawnplayervalues.
	/// </summary>
	public int spawnID = 1;

	private RaycastHit rayHitInfo;

	/// <summary>
	/// Index of the last touch that moved; only that finger stopping clears the deltas.
	/// </summary>
	private int id_touch_moved;

	private FingerManager myfingermanager;

	/// <summary>
	/// Reference-resolution scale factors (1024 ÷ width, 768 ÷ height) applied to drag deltas.
	/// </summary>
	private float multiplicadorScreen_X;

	private float multiplicadorScreen_Y;

	public SpawnPlayerValues[] spawnplayervalues;

	private createmutantes mycreatemutantes;

	public GameObject cameragui;

	/// <summary>
	/// Set during zoom changes and scope scrolling. It blocks firing, swapping and drag rotation.
	/// </summary>
	public bool is_scroll_zooming;

	public bool is_reloading;

	public bool isMouse;

	public bool iniciarmouse;

	/// <summary>
	/// Subtracted from posX and posY in moveCam; zero unless iniciarmouse keeps copying the mouse
	/// position.
	/// </summary>
	public Vector3 initialmouseposition;

	private Ray ray;

	public Transform player;

	/// <summary>
	/// Base position before the recoil offset; Update writes it to player every frame.
	/// </summary>
	public Vector3 playerPOS;

	/// <summary>
	/// Accumulated view angles in degrees, clamped in moveCam by the spawn limits.
	/// </summary>
	private float pitch;

	private float yaw;

	private Vector3 oRotation;

	/// <summary>
	/// Drag delta for the current frame; moveCam uses it once and zeroes it.
	/// </summary>
	public float posX;

	public float posY;

	public float rotateSpeed = 5f;

	public float move_sensibilidad = 1.25f;

	/// <summary>
	/// Recoil offset set by change_dispersion_disparo and decayed in Update toward zero.
	/// </summary>
	private Vector3 player_dispersion_disparo = Vector3.zero;

	/// <summary>
	/// Slowly eased sway target added to the view angles in moveCam.
	/// </summary>
	private Vector3 sintarget;

	/// <summary>
	/// −4, 0 or 4. Update multiplies it into the slide step.
	/// </summary>
	private int player_move_leftright;

	private Vector2 finger_initialpos;

	private bool ui_pressed;

	public Camera camaraplayer;

	public Camera camaraUI;

	public GameObject camara_action_obj;

	public Camera camaraUI_actioncam;

	public tk2dTextMesh actioncam_text;

	private GameObject camcuerda;

	private bool CamCuerda_activada;

	public Renderer gui_zoom_mirilla;

	public Renderer gui_mirilla;

	public tk2dSprite gui_mirilla_sprite;

	public tk2dUIScrollbar scrollzoombar;

	public tk2dTextMesh scroolzoomtext;

	public GameObject btn_move_left;

	public GameObject btn_move_right;

	public GameObject btn_cambiarweapon;

	public GameObject btn_recargarmanual;

	public GameObject btn_zoom;

	public GameObject btn_fire;

	public GameObject btn_panelbalas;

	public GameObject btn_pausa;

	public GameObject btn_extras;

	/// <summary>
	/// True for missile weapons (tipo_recarga 3). Their ammo comes from saved "missiles" and is
	/// never refilled by reloading.
	/// </summary>
	public bool bullets_limited;

	public int bullets_remain;

	/// <summary>
	/// Per-slot round counts kept across swaps; 0 means the slot is filled to capacity on its next
	/// selection.
	/// </summary>
	public int bullets_remain_primaria;

	public int bullets_remain_secundaria;

	public tk2dTextMesh gui_bullets_remain;

	/// <summary>
	/// Time of the last shot, pushed forward by reloads. A shot needs Time.time ≥ this +
	/// time_next_fire.
	/// </summary>
	private float time_last_fire;

	private float time_last_recarga;

	public tk2dSprite button_fire_sprite;

	public tk2dSprite button_zoom_sprite;

	public tk2dSlicedSprite button_radar_sprite;

	public tk2dSlicedSprite button_spanky_sprite;

	public tk2dSlicedSprite button_hollowbullets_sprite;

	public tk2dSlicedSprite button_dogs_sprite;

	public GameObject bulletprefab;

	public GameObject bulletwithCamprefab;

	public GameObject bulletSecundariawithCamprefab;

	public GameObject MisilwithCamprefab;

	/// <summary>
	/// Loaded missile parented to the weapon models; dispara detaches and launches it.
	/// </summary>
	private GameObject misil_created;

	public GameObject muzzleFlashFront;

	public GameObject explosionFX;

	public Vector3 originalPosMuzzle;

	public Transform spawnPoint;

	public Transform spawnMisilPoint;

	public AudioSource disparo_sound;

	public AudioClip disparo_clip;

	public AudioClip disparo_ametralladora_clip;

	public AudioClip disparo_rpg_clip;

	public AudioClip cartridge_clip;

	public AudioClip cartridge_clip_out;

	public AudioClip pestillo_clip;

	public AudioClip recamara_clip;

	public AudioClip cambia_zoom_sound;

	public AudioClip radar_soundclip;

	public AudioClip crossbow_clip;

	public LayerMask HitLayers;

	/// <summary>
	/// True for 0.1 seconds after each shot, and while the tutorial lock or a power-up window is
	/// open. It blocks dispara and swapping.
	/// </summary>
	public bool isfiring;

	public bool isholdfirebutton;

	/// <summary>
	/// Whether the recoil repeat has started for the current trigger hold; stop_dispara clears it.
	/// </summary>
	public bool isdispersion;

	public Transform mytransform;

	public Transform weapon_transform;

	private Vector3 stability_target;

	/// <summary>
	/// Components in −1..1, rerolled every 2 seconds; only their signs pick the sway wave per axis.
	/// </summary>
	private Vector2 random_stability;

	/// <summary>
	/// Frame counter that drives the sway wave.
	/// </summary>
	private int t;

	public GameObject weapon_models;

	public Animation weapon_zoomINOUT;

	/// <summary>
	/// Set when a reload had to zoom out first, so next_action_recarga zooms back in.
	/// </summary>
	private bool zoom_after_recarga;

	public GameObject weapon_object;

	public GameObject weapon_object_secundaria;

	public GameObject weapon_object_radar;

	public Animation rifle_animation;

	public Animation hand_animator;

	/// <summary>
	/// Hand clip playing when radar started, replayed when radar ends.
	/// </summary>
	private string old_handanimation;

	public GameObject bloodsplatter;

	public GameObject[] concretesplatter;

	public GameObject[] glassplatter;

	public tk2dTextMesh final_text;

	/// <summary>
	/// Set once the mission is decided, so human hits and further kills do not end it again.
	/// </summary>
	public bool endgame;

	public tk2dTextMesh zombies_uipanel_counter;

	public tk2dTextMesh humans_uipanel_counter;

	public GameObject humans_uipanel_obj;

	public GameObject zombies_uipanel_obj;

	public TriggerBulletCam triggersBulletsCams;

	private Camera activeBulletCamera;

	/// <summary>
	/// Prevents overlapping bullet or death cameras; only desactiveBulletCam clears it.
	/// </summary>
	private bool isbulletcam_active;

	public GameObject fx_headshot_template;

	public fxAnimation fx_headshot;

	public tk2dTextMesh ui_sms;

	public GameObject camblack;

	public GameObject panel_pause_template;

	private bool camaramuertefinal_activada;

	private Transform spawnweapon_principal;

	private Transform spawnweapon_secundaria;

	/// <summary>
	/// Humans turned into zombies; each adds one to the objective total.
	/// </summary>
	public int humans_convert_to_zombie;

	public Vector3 lastzombiemordiendo_pos;

	private float actual_timer_spanky;

	private float actual_timer_bullets;

	private float actual_timer_dog;

	private float actual_timer_radar;

	public tk2dTextMesh spankys_text;

	public tk2dTextMesh bullets_hollow;

	public tk2dTextMesh dogs_text;

	public tk2dTextMesh radar_text;

	public tk2dTextMesh spankys_timer_text;

	public tk2dTextMesh bullets_timer_hollow;

	public tk2dTextMesh dogs_timer_text;

	public tk2dTextMesh radar_timer_text;

	public tk2dSprite spanky_btn_sprite;

	public tk2dSprite bullets_btn_sprite;

	public tk2dSprite dog_btn_sprite;

	public tk2dSprite radar_btn_sprite;

	public tk2dSlicedSprite spanky_btn_sprite_bg;

	public tk2dSlicedSprite bullets_btn_sprite_bg;

	public tk2dSlicedSprite dog_btn_sprite_bg;

	public tk2dSlicedSprite radar_btn_sprite_bg;

	public GameObject spanky_btn;

	public GameObject bullets_btn;

	public GameObject dog_btn;

	public GameObject radar_btn;

	public Color32 color_iluminado;

	private int balas_especiales;

	private int spankys;

	private int dogs;

	private int radarcells;

	/// <summary>
	/// True while the matching power-up runs; its countdown clears it.
	/// </summary>
	private bool bool_balasespeciales;

	private bool bool_spankys;

	private bool bool_dogs;

	public bool bool_radar;

	public GameObject fx_freeze;

	public AudioSource music;

	public AudioClip clip_tension;

	public AudioClip clip_final_ok;

	public AudioClip clip_final_failed;

	public GameObject ui_aceptar_powerup;

	public tk2dTextMesh aceptar_powerup_text;

	/// <summary>
	/// Power-up waiting for confirmation or purchase: 1 spanky, 2 hollow, 3 dog, 4 missiles, 5
	/// radar, 0 none.
	/// </summary>
	private int pre_select_powerup;

	/// <summary>
	/// Currency for the pending purchase: 0 money, 1 gold.
	/// </summary>
	private int pre_tipo_moneda;

	private int pre_valor_moneda;

	public GameObject ui_comprar_mas;

	public GameObject ui_comprar_mas_gold_icon;

	public GameObject ui_comprar_mas_money_icon;

	public tk2dTextMesh ui_comprar_mas_title;

	public tk2dTextMesh ui_comprar_mas_gold_value;

	public tk2dTextMesh ui_comprar_mas_money_value;

	public Vector3 look_position;

	/// <summary>
	/// While set, the pause panel is not opened.
	/// </summary>
	public bool login_to_fb_opened;

	public bool purchasing_opened;

	private RadarControl myradarcontrol;

	private HelicopterController helicopter_controller;

	private AICar car_controller;

	public Transform CamMordido_obj;

	public Camera CamMordido;

	public GameObject CamMordido_triangle;

	private bool isCutter;

	/// <summary>
	/// True during hollow bullets; every hit becomes critical.
	/// </summary>
	private bool allow_golpe_critico;

	/// <summary>
	/// Set by the roll or forced for one hit, then cleared after the body reaction.
	/// </summary>
	private bool is_golpe_critico;

	public CriticalHitUI criticalhitUI;

	public GameObject crosshuman;

	/// <summary>
	/// Scene switches; Start and getweaponmodel may turn off swapping, and the others hide their
	/// power-up buttons.
	/// </summary>
	public bool allow_swap_weapon = true;

	public bool allow_spankys = true;

	public bool allow_hollows = true;

	public bool allow_dogs = true;

	public bool allow_radar = true;

	/// <summary>
	/// When false, spanky, hollow and radar activate without asking; dogs always ask.
	/// </summary>
	public bool open_question_powerups = true;

	/// <summary>
	/// Per-spawn field of view factor, taken from the spawn in Start whenever it differs from 1.
	/// </summary>
	public float correctorZoomSpawnPlayer = 1f;

	public bool freezeMovingOnPlay;

	/// <summary>
	/// 0.75 while the scope viewport is shrunk, otherwise 1; it appears in scroll_zoom's field of
	/// view formula.
	/// </summary>
	private float multiplicador_cam_rect = 1f;
}
