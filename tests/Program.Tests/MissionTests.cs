/*
 * Drives whole missions through typed commands sent to Program, then checks the statics in
 * DeadHunter, WeaponsManager and PlayerPrefs and the scene's components. Each test wipes saved
 * data and rebuilds the scene with MissionScene.Build; because the tests share this static state,
 * the assembly turns off parallel runs. Game status 2 is the playing state the helpers wait for.
 * Status 4 is reached on both a win and a loss, and iscompleted tells them apart. Turning takes 40
 * pixels of touch per degree, as the 100 pixels that give 2.5 degrees show.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The mission played by typed commands: the player's camera is "Player"; zombie1 walks to the human,
/// zombie2 stands 8.53 degrees to the right (341.23 pixels of drag), the human 18.43 degrees to the left.
/// </summary>
public class MissionTests
{
	/// <summary>
	/// Wipes saved data, builds the default mission and lets it run 0.02 s before startgame. It
	/// then waits a further second so the game has reached status 2 when the player is returned.
	/// </summary>
	static AutoFireCS Start()
	{
		PlayerPrefs.DeleteAll();
		AutoFireCS player = MissionScene.Build();
		Play.Run("wait 0.02", "send Player startgame", "wait 1");
		return player;
	}

	static PersonControl2 Person(string name)
	{
		return GameObject.Find(name).GetComponent<PersonControl2>();
	}

	static void Shoot()
	{
		// One tap of fire, pressed and released at once, then 1.1 s so the shot's result has
		// landed before anything is asserted.
		Play.Run("send Player start_dispara", "send Player stop_dispara", "wait 1.1");
	}

	[Fact]
	public void StartgameBeginsAtOnceOrThroughThePathCamera()
	{
		Start();
		Assert.Equal(2, DeadHunter.status_game);
		Assert.True(Person("zombie1").isActive);
		// With these build arguments, startgame first hands the view to the path camera. Status is
		// still 0 at 0.5 s, and only 2 s later does play begin, with the Player camera back on and
		// the player at x 10.
		MissionScene.Build(2, 1, 1, 1);
		Play.Run("wait 0.02", "send Player startgame", "wait 0.5");
		Assert.Equal(0, DeadHunter.status_game);
		Assert.True(GameObject.Find("PathSpawnsCameras/CameraCuerda").GetComponent<Camera>().enabled);
		Play.Run("wait 2");
		Assert.Equal(2, DeadHunter.status_game);
		Assert.False(GameObject.Find("PathSpawnsCameras/CameraCuerda").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("Player").GetComponent<Camera>().enabled);
		Play.Near(10f, GameObject.Find("Player").transform.position.x);
	}

	[Fact]
	public void TouchTurnsTheViewWithinTheSpawnLimits()
	{
		AutoFireCS player = Start();
		// 100 pixels turn the view 2.5 degrees. 4000 pixels would be 100 degrees, but the turn
		// stops at 75, the spawn's limit.
		Play.Run("touch 100 0");
		Assert.InRange(player.transform.eulerAngles.y, 2.4f, 2.6f);
		Play.Run("touch 4000 0", "wait 0.1");
		Assert.InRange(player.transform.eulerAngles.y, 74.9f, 75.1f);
	}

	[Fact]
	public void MoveButtonsMoveThePlayerAlongTheSpawn()
	{
		AutoFireCS player = Start();
		// A 0.1 s press moves the player to x -2.4. Holding a full second more reaches only -3.4,
		// the end of the spawn.
		Play.Run("send Player StartMoveLeft", "wait 0.1", "send Player StopMove", "wait 0.1");
		Play.Near(-2.4f, player.transform.position.x);
		Play.Run("send Player StartMoveLeft", "wait 1");
		Play.Near(-3.4f, player.transform.position.x);
	}

	[Fact]
	public void ZoomAndTheScrollSetTheScope()
	{
		AutoFireCS player = Start();
		Camera cam = player.GetComponent<Camera>();
		// Zoom narrows the field of view from 60 to 9 and shows the scope overlay. A scroll of 0.5
		// reports 17.0x and widens the view to 19.5, and a second cambiazoom restores 60.
		Play.Run("send Player cambiazoom", "wait 0.5");
		Assert.True(DeadHunter.iszoom && player.gui_zoom_mirilla.enabled);
		Play.Near(9f, cam.fieldOfView);
		Assert.Contains("scroolzoomtext: 17.0x", Play.Output(() => Play.Run("scroll 0.5", "wait 0.1")));
		Play.Near(19.5f, cam.fieldOfView);
		Play.Run("send Player cambiazoom", "wait 0.6");
		Assert.False(DeadHunter.iszoom);
		Play.Near(60f, cam.fieldOfView);
	}

	[Fact]
	public void AHeadShotKillsAndCountsAGroundShotOnlySpendsARound()
	{
		AutoFireCS player = Start();
		// The start view is on zombie1's head, so the first shot kills it and the HUD counts it.
		Assert.Contains("zombies: 1", Play.Output(Shoot));
		Assert.True(Person("zombie1").isdead);
		Assert.Equal(1, DeadHunter.zombies_objetivo);
		// Aiming 1000 pixels down hits the ground. The round is still spent, so two shots take the
		// 5 rounds to 3, and a concrete impact is left, but the kill count stays 1.
		Play.Run("touch 0 -1000");
		Shoot();
		Assert.Equal(3, player.bullets_remain);
		Assert.Equal(1, DeadHunter.zombies_objetivo);
		Assert.True(GameObject.Find("concrete(Clone)"));
	}

	[Fact]
	public void AnEmptyMagazineReloadsByItselfAndTheReloadButtonReloads()
	{
		AutoFireCS player = Start();
		Play.Run("touch 0 -1000");
		// Five ground shots empty the 5-round magazine, and 2 s later it is full again with no
		// input. One more shot leaves 4, and recarga_manual refills it to 5.
		for (int i = 0; i < 5; i++)
			Shoot();
		Assert.Equal(0, player.bullets_remain);
		Play.Run("wait 2");
		Assert.Equal(5, player.bullets_remain);
		Shoot();
		Play.Run("send Player recarga_manual", "wait 2.5");
		Assert.Equal(5, player.bullets_remain);
	}

	[Fact]
	public void SwappingKeepsEachWeaponsRounds()
	{
		AutoFireCS player = Start();
		Play.Run("touch 0 -1000");
		Shoot();
		// Rounds are kept per weapon. Weapon 0 goes from 5 to 4, and weapon 1 has 8 and goes to 7.
		// Swapping back and forth shows 4 and then 7 again.
		Play.Run("send Player swap_weapon", "wait 1");
		Assert.Equal(1, WeaponsManager.id_arma_selected);
		Assert.Equal(8, player.bullets_remain);
		Shoot();
		Play.Run("send Player swap_weapon", "wait 1");
		Assert.Equal(4, player.bullets_remain);
		Play.Run("send Player swap_weapon", "wait 1");
		Assert.Equal(7, player.bullets_remain);
	}

	[Fact]
	public void TheLastObjectiveKillPlaysTheBulletCameraAndWins()
	{
		AutoFireCS player = Start();
		Shoot();
		// Turning 341.23 pixels, 8.53 degrees, brings zombie2 into view. Killing this last
		// objective swaps the player camera for the one on the spawned bullet.
		Play.Run("touch 341.23 0", "send Player start_dispara", "wait 0.1");
		Assert.True(GameObject.Find("bulletwithCam(Clone)"));
		Assert.False(player.GetComponent<Camera>().enabled);
		Play.Run("wait 6");
		Assert.Equal(4, DeadHunter.status_game);
		Assert.True(DeadHunter.iscompleted);
		// With a default of 1, the check passes only if a value of 2 was written.
		Assert.Equal(2, PlayerPrefs.GetInt("mission_unlocked_2_1", 1));
	}

	[Fact]
	public void ShootingTheHumanOrTooManyBitesLoses()
	{
		Start();
		Object.Destroy(GameObject.Find("human1/head").GetComponent<ZombieBodyParameter>());
		// Turning -737.4 pixels, 18.43 degrees to the left, brings the human into view. Hitting
		// the human ends the game at status 4 with has_disparado_humano set and the mission not
		// completed.
		Play.Run("touch -737.4 0");
		Shoot();
		Assert.Equal(4, DeadHunter.status_game);
		Assert.True(DeadHunter.has_disparado_humano);
		Assert.False(DeadHunter.iscompleted);
		PlayerPrefs.DeleteAll();
		// In this build zombie1 reaches the human. A warning shows on it by 14 s, and by 16 s the
		// human has turned and the count reads 3 zombies. The game is then lost, with the bitten
		// camera on and nothing unlocked.
		AutoFireCS player = MissionScene.Build(2, 1, 1, 0, 1);
		Play.Run("wait 0.02", "send Player startgame");
		Play.Run("wait 14");
		Assert.True(GameObject.Find("zombie1/warning"));
		Assert.Contains("zombies: 3", Play.Output(() => Play.Run("wait 2")));
		Assert.Equal(4, DeadHunter.status_game);
		Assert.False(Person("human1").ishuman);
		Assert.True(player.CamMordido.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("mission_unlocked_2_1", 0));
	}

	[Fact]
	public void PauseStopsGameTimeUntilResumed()
	{
		Start();
		// While paused, a second of waiting leaves Time.time unchanged. The resume message goes to
		// the pause object, which is gone afterwards, and time runs again.
		Play.Run("send Player pause");
		float time = Time.time;
		Play.Run("wait 1");
		Assert.Equal(time, Time.time);
		Play.Run("send pause resume", "wait 1");
		Assert.True(Time.time > time + 0.9f);
		Assert.False(GameObject.Find("pause"));
	}

	[Fact]
	public void ATutorialMissionShowsItsStepUntilContinued()
	{
		// These arguments build a tutorial mission. Startgame prints its first step, and the fire
		// button's collider stays off until the continue message reaches MODE_TUTORIAL.
		AutoFireCS player = MissionScene.Build(1, 1, 1);
		Assert.Contains("tutorial: TUTORIAL 1", Play.Output(() => Play.Run("wait 0.02", "send Player startgame")));
		Assert.False(player.button_fire_sprite.collider.enabled);
		Play.Run("send MODE_TUTORIAL continuar");
		Assert.True(player.button_fire_sprite.collider.enabled);
		Assert.False(player.isfiring);
	}

	[Fact]
	public void CutsceneModeEndsInMusicAndCameras()
	{
		// In cutscene mode the player camera, the UI camera and the music are all off at first.
		// The music is playing by 14.5 s, and end_cutscene_02 turns both cameras back on.
		AutoFireCS player = MissionScene.Build(cutscene: true);
		Play.Run("wait 1");
		Assert.False(player.camaraplayer.enabled || player.camaraUI.enabled || player.music.isPlaying);
		Play.Run("wait 13.5");
		Assert.True(player.music.isPlaying);
		Play.Run("send Player end_cutscene_02");
		Assert.True(player.camaraplayer.enabled && player.camaraUI.enabled);
	}

	[Fact]
	public void AShotHelpBoxPausesPlayThenGivesItsBonus()
	{
		Start();
		// Aiming 350.7 pixels up and firing hits the help box. Play holds at status 99 while the
		// box shows, then returns to 2 and saves a hollow-bullet count of 1.
		Play.Run("touch 0 350.7", "send Player start_dispara", "send Player stop_dispara", "wait 0.5");
		Assert.Equal(99, DeadHunter.status_game);
		Assert.Contains("hollow_bullets: 1", Play.Output(() => Play.Run("wait 1")));
		Assert.Equal(2, DeadHunter.status_game);
		Assert.Equal(1, PlayerPrefs.GetInt("bullets_hollow", 0));
	}
}
