/*
 * Builds the main menu out of plain GameObjects made with the SceneParts helpers. Public fields
 * are assigned directly, and private ones are filled through Set, which writes them by reflection.
 * Build returns the drag controller, which holds the avatar as its pawn.
 */
using UnityEngine;
using static SceneParts;

/// <summary>
/// The main menu scene as its scene file holds it: the avatar and its drag, the daily challenges, the weapons,
/// the social banner and the social panel.
/// </summary>
public static class MenuScene
{
	public static MainMenuGirlController Build()
	{
		Host.Clear();
		// DeadHunter fields are static, so they keep whatever an earlier scene left; this one is
		// reset before any menu object exists.
		DeadHunter.is_ui_window_opened = false;
		Camera main = Add<Camera>("Main Camera", null);
		main.orthographic = true;
		main.transform.position = new Vector3(0f, 0f, -10f);

		MainMenuAvatar avatar = Add<MainMenuAvatar>("avatar", null);
		avatar.Model = Make("model", avatar.transform, Vector3.zero);
		avatar.Anim = avatar.Model.AddComponent<Animator>();
		MainMenuGirlController girl = Add<MainMenuGirlController>("MainMenuGirlController", null);
		girl.DragArea = Box("drag_area", null, Vector3.zero, new Vector3(4f, 8f, 1f), 0);
		// recognizer and pawn are non-public, so Set finds them by name; a renamed field makes
		// GetField return null and SetValue throw.
		Set(girl, "recognizer", Add<DragRecognizer>("DragRecognizer", null));
		Set(girl, "pawn", avatar);

		Add<DailyAchievementsUpdater>("DailyAchievementsUpdater", null);
		DailyAchievementUI achievements = Add<DailyAchievementUI>("DailyAchievementUI", null);
		GameObject panel = Add<DailyAchievementsPanelUI>("achievements_panel", achievements.transform).gameObject;
		// The panel is deactivated before achPanel receives it, so the menu opens with the
		// achievements closed.
		panel.SetActive(false);
		Set(achievements, "achPanel", panel);
		Set(achievements, "achBtn", Make("achievements_button", achievements.transform, Vector3.zero));

		MenuControl menu = Add<MenuControl>("MenuControl", null);
		menu.arma_pos_ref = Make("arma_pos_ref", menu.transform, new Vector3(1f, 0f, 0f)).transform;
		menu.PrimaryWeapon = Make("primary_weapon", null, new Vector3(3f, 0f, 0f));
		menu.SecondaryWeapon = Make("secondary_weapon", null, new Vector3(3f, -1f, 0f));
		// Only the primary weapon starts visible.
		menu.SecondaryWeapon.SetActive(false);
		menu.gameObject.AddComponent<SwitchWeaponHelper>().MainMenuLogic = menu;

		SocialNetworksBanner banner = Add<SocialNetworksBanner>("SocialNetworksBanner", null);
		banner.gplus = Make("gplus", banner.transform, Vector3.zero);
		banner.gpg = Make("gpg", banner.transform, Vector3.zero);
		banner.gamecenter_icon = Make("gamecenter", banner.transform, Vector3.zero);
		SocialPanelUI social = Add<SocialPanelUI>("SocialPanelUI", null);
		social.FBPanel = Add<FBPanelUI>("FBPanelUI", null);
		return girl;
	}
}
