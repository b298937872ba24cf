/*
 * Builds the menu scene in two parts. First come the objects holding team, mode and match data,
 * sound and Facebook; then one "Menu" root whose children are the screens. MainMenu, GiftPanel and
 * RewardNotification start active and the other screens inactive, and ManageScenesinMenu receives
 * a reference to each screen. Buttons either call given methods through NGUI onClick, or carry a
 * click script added by B.Button<T> that answers first. Team flags and toggle images are blank
 * textures known only by name.
 */
using UnityEngine;
using UnityEngine.UI;

// "MenuScene": the match data holders, then the menu root with its screens.
static class MenuScene
{
	/// <summary>
	/// Sixteen team codes. Each Flags array holds one texture per code in this order, named
	/// kind_code, so index 5 of Flags("flag") is "flag_IND".
	/// </summary>
	static readonly string[] Codes = { "WI", "SL", "SAF", "PAK", "NZ", "IND", "ENG", "BNG", "AUS", "HKF", "SCO", "OMA", "ZIM", "AFG", "IRE", "NL" };

	static Texture2D[] Flags(string kind)
	{
		Texture2D[] a = new Texture2D[Codes.Length];
		for (int i = 0; i < a.Length; i++) a[i] = B.Tex(kind + "_" + Codes[i]);
		return a;
	}

	public static void Build()
	{
		B.Add<AwakesAndLoads>("AwakesAndLoads");
		B.Add<AllModeData>("AllModeData");
		AllTeamData atd = B.Add<AllTeamData>("AllTeamData");
		// Five parallel arrays, all indexed by the same team order.
		atd.teamFlags = Flags("flag");
		atd.teamFlags1 = Flags("flagOpp");
		atd.scoreTeamFlags = Flags("scoreFlag");
		atd.batsman = Flags("batsman");
		atd.bowler = Flags("bowler");
		B.Add<MatchMakingData>("MatchMakingData");
		// As in the match scene, SfxPlayer's empty fields are filled before its cache size is set
		// to 4.
		B.Filled(B.Add<SfxPlayer>("SfxPlayer")).AudioSourceCacheSize = 4;
		B.Add<FacebookManager>("FacebookManager");

		GameObject root = B.Go("Menu");
		ManageScenesinMenu msm = root.AddComponent<ManageScenesinMenu>();

		// main menu
		GameObject main = B.Go("MainMenu", root);
		ManageLockedItems mli = main.AddComponent<ManageLockedItems>();
		msm.scene1_mainmenu = main;
		// T20 and OneDay each get an unlocked button with its own click script plus a locked twin.
		// ManageLockedItems holds both objects of each pair.
		B.Button<OnClickQuickMatch>("QuickMatch", main, mli.onClickQuickMatch);
		mli.unlock_t20 = B.Button<OnclickT20>("T20", main, mli.onclickT20).gameObject;
		mli.locked_t20 = B.Button("T20Locked", main, mli.onclickT20Locked);
		mli.unlock_odi = B.Button<OnClickOneDayInternational>("OneDay", main, mli.onClickOneDayInternational).gameObject;
		mli.locked_odi = B.Button("OneDayLocked", main, mli.onClickOneDayInternationalLocked);
		B.Button<OnClickSetting>("Settings", main);
		B.Button<Onclickstore>("Store", main);
		B.Button<OnClickNoAds>("NoAds", main);
		B.Button<OnClickMore>("More", main);
		GameObject more = B.Go("MoreApp", main);
		B.Sprite(more, "moreapp_frame");
		MoreApp ma = more.AddComponent<MoreApp>();
		ma.androidID = "com.example.cricketplay";
		ma.InternalPart = B.Go("InternalPart", more);
		ma.InternalPart.AddComponent<UITexture>();
		ma.InternalPart.AddComponent<onclickcross>();
		B.Button<MouseClickEvent>("Install", ma.InternalPart);
		// The quit dialog starts hidden; Yes calls quitGame.
		mli.quitDialog = B.Go("QuitDialog", main, false);
		B.Label("QuitText", mli.quitDialog, "Do you want to quit?");
		B.Button("Yes", mli.quitDialog, mli.quitGame);

		// settings
		GameObject settings = B.Go("SettingsScreen", root, false);
		msm.scene5_Setting = settings;
		// The sound toggle is a GUITexture, with separate on and off textures given to
		// ManageScenesinMenu.
		msm.soundTexture = B.GuiTexture("Sound", settings, 20, 380, 64, 64);
		msm.soundOnTexture = B.Tex("sound_on");
		msm.soundOffTexture = B.Tex("sound_off");
		VibrationToggle vib = B.Button<VibrationToggle>("Vibration", settings);
		// The toggles get sprites with empty names; the on and off names are set on their scripts.
		B.Sprite(vib.gameObject, "");
		vib.OnTexture = "vibration_on";
		vib.OffTexture = "vibration_off";
		OnCheckSwipe swipe = B.Button<OnCheckSwipe>("Swipe", settings);
		B.Sprite(swipe.gameObject, "");
		OncheckTouch touch = B.Button<OncheckTouch>("Touch", settings);
		B.Sprite(touch.gameObject, "");
		// Swipe and Touch each hold a reference to the other.
		swipe.touchControl = touch;
		swipe.swipeOnSpriteName = "swipe_on";
		swipe.swipeOffSpriteName = "swipe_off";
		touch.swipeControl = swipe;
		touch.touchOnSpriteName = "touch_on";
		touch.touchOffSpriteName = "touch_off";
		B.Button<OnClickBack_Setting>("BackSetting", settings);

		// team selection
		GameObject teams = B.Go("TeamSelection", root, false);
		msm.scene_countrySelection = teams;
		mli.countrySelectionScreen = teams;
		CountrySelection cs = teams.AddComponent<CountrySelection>();
		GameObject matchSettings = B.Go("MatchSettings", root, false);
		msm.scene6_matchSettings = matchSettings;
		cs.gameSettingsScreen = matchSettings;
		cs.countrySelectionScreen = teams;
		// Flag displays of 120 by 80 at x 150 and 530; the arrow buttons step through the teams.
		cs.yourteam = B.GuiTexture("YourTeamFlag", teams, 150, 200, 120, 80).gameObject;
		cs.opponentteam = B.GuiTexture("OpponentTeamFlag", teams, 530, 200, 120, 80).gameObject;
		cs.default_your_texture = B.Tex("flag_default");
		cs.default_opp_texture = B.Tex("flagOpp_default");
		B.Button("YourTeamUp", teams, cs.YourTeamUp_Button);
		B.Button("YourTeamDown", teams, cs.YourTeamDown_Button);
		B.Button("OpponentTeamUp", teams, cs.OpponentTeamUp_Button);
		B.Button("OpponentTeamDown", teams, cs.OpponentTeamDown_Button);
		B.Button("Next", teams, cs.NextScreenGameSettings);
		B.Button<OnClickBack_TeamSel>("BackTeam", teams);

		// match settings: overs, difficulty, mode, stadium
		OverSelectionPanel osp = B.Add<OverSelectionPanel>("OverPanel", matchSettings);
		osp.overNos = B.Label("Overs", osp.gameObject);
		B.Button("OversLeft", osp.gameObject, osp.OnClickLeft);
		B.Button("OversRight", osp.gameObject, osp.OnClickRight);
		DifficultySelection ds = B.Add<DifficultySelection>("DifficultyPanel", matchSettings);
		ds.difficultyName = B.Label("Difficulty", ds.gameObject);
		B.Button("DifficultyLeft", ds.gameObject, ds.OnClickLeft);
		B.Button("DifficultyRight", ds.gameObject, ds.OnClickRight);
		GameModeSelection gms = B.Add<GameModeSelection>("ModePanel", matchSettings);
		gms.modeName = B.Label("Mode", gms.gameObject);
		B.Button("ModeLeft", gms.gameObject, gms.OnClickLeft);
		B.Button("ModeRight", gms.gameObject, gms.OnClickRight);
		GameObject stadiums = B.Go("StadiumPanel", matchSettings);
		GameObject[] st = new GameObject[4];
		// Four stadium sprites. StadiumSL and StadiumSR get the same four objects in the same
		// order.
		for (int i = 0; i < 4; i++) B.Sprite(st[i] = B.Go("Stadium" + (i + 1), stadiums), "stadium" + (i + 1));
		StadiumSL sl = B.Button<StadiumSL>("StadiumLeft", stadiums);
		sl.stadium1 = st[0]; sl.stadium2 = st[1]; sl.stadium3 = st[2]; sl.stadium4 = st[3];
		StadiumSR sr = B.Button<StadiumSR>("StadiumRight", stadiums);
		sr.stadium1 = st[0]; sr.stadium2 = st[1]; sr.stadium3 = st[2]; sr.stadium4 = st[3];
		// GoToToss is told to deactivate the match settings screen.
		B.Button<OnClickGTCS>("GoToToss", matchSettings).rootToInActivate = matchSettings;
		B.Button<OnClickBack_TeamSel>("BackTeam", matchSettings);
		// The stadium selection screen is an empty inactive object.
		msm.scene7_StadiumSelection = B.Go("StadiumSelection", root, false);

		// toss, then the squad screens that start the match
		GameObject toss = B.Go("TossScreen", root, false);
		msm.scene8_Toss = toss;
		GameObject batSquad = B.Go("BattingSquad", root, false);
		GameObject bowlSquad = B.Go("BowlingSquad", root, false);
		msm.scene9_ShowBattingTeamSquad = batSquad;
		msm.scene10_ShowBowlingTeamSquad = bowlSquad;
		toss.AddComponent<TossScene>().overNos = B.Label("TossOvers", toss);
		B.Button<OversLeft>("OversLeft", toss);
		B.Button<OversRight>("OversRight", toss);
		GoToToss_Screen gts = B.Button<GoToToss_Screen>("Toss", toss);
		gts.TossAnimation = B.Anim(gts.gameObject, 1f, "toss");
		// Each side's own click script answers first, then the lambda hides the toss screen and
		// shows that side's squad screen.
		B.Button<OnclickBatting>("Batting", toss, () => { toss.SetActive(false); batSquad.SetActive(true); });
		B.Button<OnClickBowling>("Bowling", toss, () => { toss.SetActive(false); bowlSquad.SetActive(true); });
		B.Button<JumptoMatch>("Play", toss);
		BattingTeamSheet bts = batSquad.AddComponent<BattingTeamSheet>();
		bts.playerNames = B.Label("PlayerNames", batSquad);
		bts.status = B.Label("Status", batSquad);
		bts.runs = B.Label("Runs", batSquad);
		B.Button("PlayBatting", batSquad, bts.showTeamSheet);
		BowlingTeamSheet bws = bowlSquad.AddComponent<BowlingTeamSheet>();
		bws.windowBorder = B.Go("Window", bowlSquad);
		bws.uIPanel = B.Go("Panel", bowlSquad);
		bws.uIPanel.AddComponent<UIPanel>();
		bws.playerNames = B.Label("PlayerNames", bowlSquad);
		bws.overBowled = B.Label("OversBowled", bowlSquad);
		bws.Wickets = B.Label("Wickets", bowlSquad);
		bws.buttonSpacing = -40;
		bws.buttonPositionDelta = new Vector2(0, 200);
		// The player row is created at the scene root as an NGUI button with no calls, given a
		// label, and made into the sheet's btn1 prefab.
		GameObject row = B.Button("PlayerButton", null);
		B.Label("Label", row);
		EngineHost.MakePrefab(row);
		bws.btn1 = row;
		B.Button("PlayBowling", bowlSquad, bws.showTeamSheet);

		// the in-menu store screen (locked modes lead here)
		GameObject store = B.Go("StoreScreen", root, false);
		// The store screen has a Shop button and a back button.
		msm.scene11_store = store;
		B.Button<Onclickstore>("Shop", store);
		B.Button<OnClickBack_Setting>("BackStore", store);

		// gifts and Facebook
		GiftManager gm = root.AddComponent<GiftManager>();
		gm.MainMenu = main;
		B.Button("Gift", main, gm.OnGiftClick);
		gm.giftPanel = B.Go("GiftPanel", root);
		gm.login = B.Button("FBLogin", gm.giftPanel, gm.FBLogin);
		gm.logout = B.Button("FBLogout", gm.giftPanel, gm.OnFBLogout);
		B.Button("FBShare", gm.giftPanel, gm.OnFBShare);
		B.Button("Invite", gm.giftPanel, gm.OnFrndInvite);
		B.Button("WatchVideo", gm.giftPanel, gm.OnWatchVideoClick);
		B.Button("GiftBack", gm.giftPanel, gm.OnGiftBack);
		GameObject notice = B.Go("RewardNotification", root);
		// The reward notice uses a Unity Animator and a uGUI Text, not NGUI.
		gm.RewardNotificationPanel = notice.AddComponent<Animator>();
		gm.notificationText = B.Add<Text>("NotificationText", notice);
	}
}
