/*
 * Seeds one saved power-up count, starts the default mission and sends the button messages a
 * player would. Each test checks the popups, Time.timeScale, the effect on zombie1 or the game
 * statics, and the count written back to PlayerPrefs. A held power-up opens a question that holds
 * time at 0 until activate_powerup or no_activate_powerup arrives. With none held, the button
 * opens a buy offer instead.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The power-up buttons, their question and buy popups, and the missile launcher, with saved counts.
/// </summary>
public class PowerUpTests
{
	/// <summary>
	/// Writes only key=count after the wipe, so the mission starts with exactly that stock.
	/// </summary>
	static AutoFireCS Start(string key, int count)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(key, count);
		AutoFireCS player = MissionScene.Build();
		Play.Run("wait 0.02", "send Player startgame", "wait 1");
		return player;
	}

	static PersonControl2 Zombie()
	{
		return GameObject.Find("zombie1").GetComponent<PersonControl2>();
	}

	[Fact]
	public void HollowBulletsAskThenMultiplyDamageUntilTheirTimeEnds()
	{
		AutoFireCS player = Start("bullets_hollow", 1);
		Assert.Contains("ARE YOU SURE YOU WANT TO USE HOLLOW BULLETS?", Play.Output(() => Play.Run("send Player activate_bullet_hollow")));
		Assert.True(player.ui_aceptar_powerup.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Accepting spends the one held and prints a 29 s timer. It also sets the damage
		// multiplier to 8.1, which falls back to 1 after 31 s.
		string output = Play.Output(() => Play.Run("send Player activate_powerup"));
		Assert.Contains("hollow_bullets: 0", output);
		Assert.Contains("hollow_timer: 29s", output);
		Assert.Equal(8.1f, DeadHunter.multiplier_bullet_hollow);
		Assert.Equal(0, PlayerPrefs.GetInt("bullets_hollow", 1));
		Play.Run("wait 31");
		Assert.Equal(1f, DeadHunter.multiplier_bullet_hollow);
	}

	[Fact]
	public void SpankySlowsTheZombiesUntilItsTimeEndsAndNoKeepsIt()
	{
		AutoFireCS player = Start("spankys", 1);
		// Declining closes the question, puts timeScale back to 1 and keeps the count. Accepting
		// slows zombie1 from 2 to 0.5 until its time runs out.
		Play.Run("send Player activate_spanky", "send Player no_activate_powerup");
		Assert.False(player.ui_aceptar_powerup.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Play.Run("send Player activate_spanky", "send Player activate_powerup");
		Assert.Equal(0.5f, Zombie().actualspeed);
		Assert.Equal(0, PlayerPrefs.GetInt("spankys", 1));
		Play.Run("wait 31");
		Assert.Equal(2f, Zombie().actualspeed);
	}

	[Fact]
	public void TheRadarFreezesAndShowsItsModelUntilPressedAgain()
	{
		AutoFireCS player = Start("radarcells", 1);
		// The radar freezes zombie1 and shows its model and screen. Pressing it again lifts both
		// and brings the weapon swap button back.
		Play.Run("send Player activate_radar", "send Player activate_powerup", "wait 0.2");
		Assert.True(Zombie().frozen);
		Assert.True(player.weapon_object_radar.activeSelf && GameObject.Find("pantalla"));
		Play.Run("send Player activate_radar", "wait 0.5");
		Assert.False(Zombie().frozen);
		Assert.False(player.weapon_object_radar.activeSelf);
		Assert.True(player.btn_cambiarweapon.activeSelf);
		PlayerPrefs.SetInt("radarcells", 1);
		player = MissionScene.Build();
		// This flag is set after the build but before startgame, and it keeps the swap button
		// hidden when the radar closes.
		LoadMission.armamento_especifico = true;
		Play.Run("wait 0.02", "send Player startgame", "wait 1", "send Player activate_radar", "send Player activate_powerup", "wait 0.2", "send Player activate_radar", "wait 0.5");
		Assert.False(player.btn_cambiarweapon.activeSelf);
	}

	[Fact]
	public void TheDogHoldsTheMostDangerousZombieThenOneWithNoTarget()
	{
		Start("dogs_received", 2);
		// The first dog takes zombie1, the one walking to the human, so after 20 s the human is
		// still human and play goes on. The second dog takes zombie2.
		Play.Run("send Player activate_dog_helper", "send Player activate_powerup", "wait 20");
		Assert.True(GameObject.Find("dog(Clone)"));
		Assert.False(Zombie().isActive);
		Assert.True(GameObject.Find("human1").GetComponent<PersonControl2>().ishuman);
		Assert.Equal(2, DeadHunter.status_game);
		Play.Run("send Player activate_dog_helper", "send Player activate_powerup", "wait 20");
		Assert.False(GameObject.Find("zombie2").GetComponent<PersonControl2>().isActive);
	}

	[Fact]
	public void WithNoneLeftTheBuyPopupSellsAPackForGoldOrOpensTheStore()
	{
		Start("gold", 10);
		// With 10 gold and no hollow bullets, the button offers a pack for 5 gold. Buying leaves 5
		// gold, saves 2 and applies the 8.1 multiplier. Spanky is offered for money instead, and
		// when the buy fails the count stays 0.
		Assert.Contains("buy_gold: 5", Play.Output(() => Play.Run("send Player activate_bullet_hollow")));
		Play.Run("send Player comprar_una_mas");
		Assert.Equal(5, PlayerPrefs.GetInt("gold", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("bullets_hollow", 0));
		Assert.Equal(8.1f, DeadHunter.multiplier_bullet_hollow);
		Assert.Contains("buy_money: 100", Play.Output(() => Play.Run("send Player activate_spanky")));
		Assert.Contains("nothing is for sale", Play.Output(() => Play.Run("send Player comprar_una_mas")));
		Assert.Equal(0, PlayerPrefs.GetInt("spankys", 0));
	}

	[Fact]
	public void TheMissileFliesWithItsCameraReloadsFromStockAndAsksForMore()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("missiles", 2);
		// Primary weapon 4 gives the missile launcher, which fires 3.5 s after startgame.
		PlayerPrefs.SetInt("id_arma_primaria", 4);
		MissionScene.Build();
		Play.Run("wait 0.02", "send Player startgame", "wait 3.5", "send Player start_dispara", "wait 0.5");
		GameObject misil = GameObject.Find("MisilwithCam(Clone)");
		// The missile flies with its own camera on and is between z 5 and 30 half a second out. A
		// second later, time runs at normal speed.
		Assert.True(misil.GetComponentInChildren<Camera>().enabled);
		Assert.InRange(misil.transform.position.z, 5f, 30f);
		Play.Run("wait 1");
		Assert.Equal(1f, Time.timeScale);
		Play.Run("wait 9");
		// After the flight the launcher reloads from stock, leaving 1 saved. Spending that one
		// leaves none, so the next shot prints the out-of-missiles message.
		Assert.Equal(1, PlayerPrefs.GetInt("missiles", 0));
		Assert.True(GameObject.Find("MisilwithCam(Clone)"));
		Play.Run("send Player start_dispara", "wait 9");
		Assert.Contains("YOU DONT HAVE ANY MISSILES AVAILABLE", Play.Output(() => Play.Run("send Player start_dispara")));
	}
}
