/*
 * Drives the main menu scene through Play.Run and reads the results back from its objects: the
 * avatar's drag and flick, daily challenges made, reloaded and replaced across launches, and the
 * achievements, weapon, banner and social panels. Each test rebuilds the menu first, and the
 * challenge tests also clear the manager's Initialized flag before each launch.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu: the avatar's drag and flick, the daily challenges over launches, and its panels.
/// </summary>
public class MenuTests
{
	static MainMenuAvatar Avatar()
	{
		return GameObject.Find("avatar").GetComponent<MainMenuAvatar>();
	}

	[Fact]
	public void ADragOnTheAvatarTurnsItAndAFlickSpinsItUntilTheSpinDies()
	{
		MenuScene.Build();
		// A 20-pixel drag turns the avatar itself to yaw 340; the flick spins its Model, which
		// after 4.5 s sits between 270 and 290 and does not move in the next second, so the spin
		// has died out.
		Play.Run("wait 0.02", "touch 20 0");
		Play.Near(340f, Avatar().transform.eulerAngles.y);
		Play.Run("wait 4.5");
		float spun = Avatar().Model.transform.localEulerAngles.y;
		Assert.InRange(spun, 270f, 290f);
		Play.Run("wait 1");
		Assert.Equal(spun, Avatar().Model.transform.localEulerAngles.y);
	}

	[Fact]
	public void ADragElsewhereOrWithAWindowOpenDoesNothing()
	{
		MenuScene.Build();
		Play.Run("wait 0.02");
		// This touch moves 20 pixels at (100, 100), off the avatar, and the later drag comes while
		// the achievements panel is open; exact zeros show that neither the avatar nor its Model
		// turned.
		Input.Feed(Vector3.zero, false, false, new Touch { phase = TouchPhase.Moved, position = new Vector2(100f, 100f), deltaPosition = new Vector2(20f, 0f) });
		Play.Run("wait 0.1", "send DailyAchievementUI OpenAchievementsPanel", "touch 20 0", "wait 0.1");
		Assert.Equal(0f, Avatar().transform.eulerAngles.y);
		Assert.Equal(0f, Avatar().Model.transform.localEulerAngles.y);
	}

	static List<DailyAchievement> Launch()
	{
		DailyAchievementsManager.Initialized = false;
		MenuScene.Build();
		Play.Run("wait 0.02");
		// The list is read from the private static field currentAchs by reflection, so renaming
		// that field makes GetField return null and Launch throw.
		return (List<DailyAchievement>)typeof(DailyAchievementsManager).GetField("currentAchs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
	}

	[Fact]
	public void ChallengesAreMadeOnceADayAndLoadedBetween()
	{
		PlayerPrefs.DeleteAll();
		List<DailyAchievement> first = Launch();
		Assert.Equal(new int[] { 0, 1, 2 }, first.ConvertAll(a => a.UUID).ToArray());
		Assert.InRange(((KillZombiesReward)first[0]).NumZombiesToKill, 2, 9);
		Assert.Equal(3, ((TimesPlayedReward)first[1]).NumMissionsToPlay);
		Assert.Contains(((ObjectUsedReward)first[2]).ObjectName, new string[] { "radar", "hollow", "missile", "dog", "spanky" });
		List<DailyAchievement> second = Launch();
		// A new list holding the same UUIDs and the same random values shows the second launch
		// that day loaded the saved challenges instead of making new ones.
		Assert.NotSame(first, second);
		Assert.Equal(new int[] { 0, 1, 2 }, second.ConvertAll(a => a.UUID).ToArray());
		Assert.Equal(((ObjectUsedReward)first[2]).ObjectName, ((ObjectUsedReward)second[2]).ObjectName);
		Assert.Equal(((KillZombiesReward)first[0]).NumZombiesToKill, ((KillZombiesReward)second[0]).NumZombiesToKill);
		// 25 hours back is more than a day under a 24-hour rule and a calendar-day rule alike, so
		// the next launch makes fresh challenges, whose UUIDs go on from 3.
		SaveLoadData.saveLong("daily_ach_date", DateTime.Now.Ticks - TimeSpan.FromHours(25).Ticks, false);
		Assert.Equal(new int[] { 3, 4, 5 }, Launch().ConvertAll(a => a.UUID).ToArray());
	}

	[Fact]
	public void TheMenuPanelsWeaponAndBannerRespond()
	{
		MenuScene.Build();
		Play.Run("wait 0.02", "send DailyAchievementUI OpenAchievementsPanel");
		// Assert.True and Assert.False on a GameObject use its bool conversion, so they test
		// whether Find returned a live object at that child path.
		Assert.True(GameObject.Find("DailyAchievementUI/achievements_panel"));
		Assert.False(GameObject.Find("DailyAchievementUI/achievements_button"));
		Assert.True(DeadHunter.is_ui_window_opened);
		Play.Run("send DailyAchievementUI CloseAchievementsPanel");
		Assert.False(GameObject.Find("DailyAchievementUI/achievements_panel"));
		Assert.True(GameObject.Find("DailyAchievementUI/achievements_button"));
		Assert.False(DeadHunter.is_ui_window_opened);
		Play.Run("send MenuControl SwitchWeapon");
		Assert.Same(GameObject.Find("arma_pos_ref").transform, GameObject.Find("primary_weapon").transform.parent);
		Assert.False(GameObject.Find("SocialNetworksBanner/gamecenter"));
		Assert.True(GameObject.Find("SocialNetworksBanner/gplus"));
	}

	[Fact]
	public void TheSocialPanelFollowsTheFacebookPanel()
	{
		MenuScene.Build();
		Play.Run("wait 0.02");
		SocialPanelUI social = UnityEngine.Object.FindObjectOfType<SocialPanelUI>();
		int changes = 0;
		// Each change of the Facebook panel's active state should raise OnStateChange once and
		// give the social panel the same active state, for two changes in all.
		social.OnStateChange += panel => changes++;
		social.FBPanel.gameObject.SetActive(false);
		Assert.False(social.gameObject.activeSelf);
		social.FBPanel.gameObject.SetActive(true);
		Assert.True(social.gameObject.activeSelf);
		Assert.Equal(2, changes);
	}
}
