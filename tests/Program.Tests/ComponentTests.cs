/*
 * Checks single game components in small scenes: each test first rebuilds the mission scene or
 * clears the host and adds only the objects it needs, sets fields and static flags such as
 * DeadHunter.iszoom itself, then drives frames, touches and messages through Play.Run and compares
 * results with Play.Near or xUnit asserts. The scene and those flags are static and shared, so a
 * test never relies on what an earlier one left behind.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static SceneParts;

/// <summary>
/// The components that need only the engine, each run from its engine message.
/// </summary>
public class ComponentTests
{
	[Fact]
	public void CameraBlackFadesAndTurnsItsCameraOff()
	{
		MissionScene.Build();
		CameraBlack black = GameObject.Find("CameraBlack").GetComponent<CameraBlack>();
		Camera cam = black.GetComponent<Camera>();
		// The asserts trace the fade timings: activar is fully black within 0.45 s and the camera
		// is off 0.8 s later; activarfromblack turns it on at once and off within 0.45 s; the slow
		// fade is on and fully black after 3 s, and the slow fade back stays on through 1 s and is
		// off by 2.1 s.
		black.activar();
		Play.Run("wait 0.45");
		Assert.True(black.blacksprite.color.a >= 1f);
		Play.Run("wait 0.8");
		Assert.False(cam.enabled);
		black.activarfromblack();
		Assert.True(cam.enabled);
		Play.Run("wait 0.45");
		Assert.False(cam.enabled);
		black.activar_SLOW();
		Play.Run("wait 3");
		Assert.True(cam.enabled);
		Assert.True(black.blacksprite.color.a >= 1f);
		black.activarfromblackSLOW();
		Play.Run("wait 1");
		Assert.True(cam.enabled);
		Play.Run("wait 1.1");
		Assert.False(cam.enabled);
	}

	[Fact]
	public void CameraMoveTurnsWithTheFingerAndMovesSideways()
	{
		Host.Clear();
		GameObject cam = Make("cam", null, Vector3.zero);
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraMove>();
		cam.AddComponent<FingerGestures>();
		DeadHunter.iszoom = false;
		// A 10-pixel horizontal drag turns the camera to yaw 2 when not zoomed; with iszoom set,
		// the same drag adds only 0.25, an eighth as much, reaching 2.25.
		Play.Run("wait 0.02", "touch 10 0");
		Play.Near(2f, cam.transform.eulerAngles.y);
		DeadHunter.iszoom = true;
		Play.Run("touch 10 0");
		Play.Near(2.25f, cam.transform.eulerAngles.y);
		DeadHunter.iszoom = false;
		Play.Run("send cam StartMoveLeft", "wait 0.1", "send cam StopMove", "wait 0.1");
		Play.Near(-0.6f, cam.transform.position.x);
	}

	[Fact]
	public void LookAtsFaceTheirTargets()
	{
		Host.Clear();
		CamLookAt camLook = Add<CamLookAt>("camlook", null);
		camLook.activado = true;
		camLook.target = new Vector3(10f, 0f, 0f);
		LookAt look = Add<LookAt>("look", null);
		look.cam = Make("target", null, new Vector3(0f, 0f, -5f)).transform;
		Play.Run("wait 0.02");
		Play.Near(Vector3.right, camLook.transform.forward);
		Play.Near(new Vector3(0f, 0f, -1f), look.transform.forward);
	}

	[Fact]
	public void SwipeRotationTurnsWithMouseAndTouchWithinPitchLimits()
	{
		Host.Clear();
		SwipeRotationPlayer swipe = Add<SwipeRotationPlayer>("player", null);
		swipe.player = swipe.transform;
		// Pitch -20 reads back as 340 because eulerAngles lie in 0 to 360; the 10-by-1 pixel mouse
		// drag then gives pitch 339 and yaw 20, and a 1000-pixel vertical touch drag is held at
		// pitch 80 while yaw stays at 20.
		swipe.transform.eulerAngles = new Vector3(-20f, 0f, 0f);
		Play.Run("wait 0.02");
		Input.Feed(new Vector3(100f, 100f, 0f), true, false);
		Play.Run("wait 0.02");
		Input.Feed(new Vector3(110f, 101f, 0f), false, false);
		Play.Run("wait 0.02");
		Play.Near(339f, swipe.transform.eulerAngles.x);
		Play.Near(20f, swipe.transform.eulerAngles.y);
		Input.Feed(new Vector3(110f, 100f, 0f), false, true);
		Play.Run("wait 0.02", "touch 0 -1000");
		Play.Near(80f, swipe.transform.eulerAngles.x);
		Play.Near(20f, swipe.transform.eulerAngles.y);
	}

	[Fact]
	public void LoadingScreenFillsTheUiCameraView()
	{
		Host.Clear();
		Add<Camera>("CameraUI", null);
		LoadingScreen loading = Add<LoadingScreen>("loading", null);
		loading.transform.position = new Vector3(0f, 0f, 10f);
		loading.gameObject.AddComponent<MeshFilter>().sharedMesh = new Mesh();
		loading.CameraUIString = "CameraUI";
		loading.loading_material = new Material();
		loading.loading_texture_1280 = new Texture();
		Play.Run("wait 0.02");
		// 20 × tan(30°) ≈ 11.55 is twice the depth 10 times tan 30°, the full height of a view
		// with a 30° half-angle at the loading object's distance; the width is 4/3 of that, ≈
		// 15.40, matching the 1024 × 768 Screen.
		float height = 20f * Mathf.Tan(30f * Mathf.Deg2Rad);
		Play.Near(new Vector3(height * 4f / 3f, height, 0f), loading.transform.localScale);
		Assert.Same(loading.loading_texture_1280, loading.loading_material.mainTexture);
	}

	[Fact]
	public void LightVolumeWeatherPlacesTheLightPerWeather()
	{
		foreach (string weather in new string[] { "sunny", "rain" })
		{
			MissionScene.Build();
			LoadMission.weather = weather;
			Play.Run("wait 0.02");
			LightVolumeWeather light = Object.FindObjectOfType<LightVolumeWeather>();
			// Index 0 holds the sunny pose and index 2 the rain pose; the light must match both
			// the pose's position and its facing, and the shadow alpha must be 0.3 for sunny and
			// 0.2 for rain.
			Transform pose = light.weathers_pos[weather == "sunny" ? 0 : 2];
			Play.Near(pose.position, light.trlight.position);
			Play.Near(pose.forward, light.trlight.forward);
			Play.Near(weather == "sunny" ? 0.3f : 0.2f, light.shadow_volume.ShadowColor.a);
		}
	}

	[Fact]
	public void MaxFpsSetsTheRateAndSwitchesOff()
	{
		Host.Clear();
		MaxFPS max = Add<MaxFPS>("fps", null);
		max.maxFPS = 30;
		Play.Run("wait 0.02");
		Assert.Equal(30, Application.targetFrameRate);
		Assert.False(max.enabled);
	}

	[Fact]
	public void TriggerBulletCamGivesTheSpawnsCamera()
	{
		MissionScene.Build();
		TriggerBulletCam cams = Object.FindObjectOfType<TriggerBulletCam>();
		// Spawn 0 maps to the first camera reference, while spawn 1 has no camera in this scene
		// and gives null.
		Assert.Same(cams.camref[0], cams.CameraFromSpawn(0));
		Assert.Null(cams.CameraFromSpawn(1));
	}

	[Fact]
	public void DebugComponentsRemoveThemselves()
	{
		Host.Clear();
		GameObject debug = Make("debug", null, Vector3.zero);
		debug.AddComponent<DebugConvertTime>();
		debug.AddComponent<DebugShootController>();
		Play.Run("wait 0.02");
		Assert.Null(debug.GetComponent<DebugConvertTime>());
		Assert.Null(debug.GetComponent<DebugShootController>());
		// The object itself stays alive; only the two debug components are gone after the first
		// frame.
		Assert.True(debug);
	}

	[Fact]
	public void ToolboxSampleShowsHelpAndTogglesLights()
	{
		Host.Clear();
		ToolboxFingerEventsSample sample = Add<ToolboxFingerEventsSample>("sample", null);
		sample.light1 = Add<Light>("light1", null);
		sample.light2 = Add<Light>("light2", null);
		// Play.Output collects what the first frame prints, and the help text must mention
		// TBFingerDown.
		Assert.Contains("TBFingerDown", Play.Output(() => Play.Run("wait 0.02")));
		Play.Run("send sample ToggleLight1");
		Assert.False(sample.light1.enabled);
		Assert.True(sample.light2.enabled);
		Play.Run("send sample ToggleLight2");
		Assert.False(sample.light2.enabled);
	}
}
