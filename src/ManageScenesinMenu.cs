/*
 * Switches the menu scene's panels by polling static click flags once per frame. Button scripts
 * only set flags such as Settingclick, storeClick, openstadiumSelection, backclickSetting and
 * backclickTS. Update acts on each set flag, resets it at once so it is handled a single time,
 * swaps the active panels, updates ReturnButtonHandeller.rbh.CurrentScreen so the back key knows
 * where it is, and sends ad or analytics events. Blocks are checked in a fixed order within one
 * frame, so one block can set a flag that a later block handles in the same frame. Also toggles
 * sound when its GUITexture is tapped.
 */
using NeocortexData;
using semusi;
using UnityEngine;

public class ManageScenesinMenu : MonoBehaviour {
		
		public GameObject scene1_mainmenu;
		public GameObject scene5_Setting;
		public GameObject scene_countrySelection;
		public GameObject scene6_matchSettings;
		public GameObject scene11_store;
		public GameObject scene7_StadiumSelection;
		public GameObject scene8_Toss;
		
		public GameObject scene9_ShowBattingTeamSquad;
		public GameObject scene10_ShowBowlingTeamSquad;
		
		public static GameObject battingButton;
		public static GameObject BowlingButton;
		public static GameObject backbuttonSetting;
		public static GameObject flag1;
		public static GameObject flag2;
		
		public GUITexture soundTexture;
		public Texture soundOnTexture;
		public Texture soundOffTexture;
		
		public bool soundonoff;
		
		// Use this for initialization
		void Start () {
			Debug.Log("Before FB Init and PublishInstall");

			Debug.Log("After FB Init and PublishInstall");
			Debug.Log("Call on mainmenug");

			// Start makes the main menu the only visible panel and records Menu as the current
			// screen for the back key.
			Neocortex.onMainMenuG (Neocortex.AdPlacement.Up);

			ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Menu;
			scene1_mainmenu.SetActive(true);
			appICE.tagEvent("OnMainMenu");
			Debug.Log("Appice When On Main Menu");
			
			scene5_Setting.SetActive (false);
			scene6_matchSettings.SetActive (false);
			scene_countrySelection.SetActive (false);
			scene7_StadiumSelection.SetActive (false);
			scene8_Toss.SetActive (false);
			scene9_ShowBattingTeamSquad.SetActive (false);
			scene10_ShowBowlingTeamSquad.SetActive (false);
			scene11_store.SetActive(false);
			soundTexture.texture = soundOnTexture;
			// soundonoff and the icon both start from the saved preference rather than from the
			// inspector value.
			soundonoff = Prefences.p.IsSoundActive();
			soundTexture.texture = Prefences.p.IsSoundActive() ? soundOnTexture : soundOffTexture;
		}
		
		
		
		// Update is called once per frame
		void Update ()
		{
			// HitTest checks the release position against the sound icon, so only a tap that ends
			// on it toggles sound.
			if(Input.GetMouseButtonUp(0) && soundTexture.HitTest(Input.mousePosition))
			{
				soundonoff = !soundonoff;
				// The saved preference is flipped and read back, so the icon always matches what
				// was stored.
				Prefences.p.setSound(!Prefences.p.IsSoundActive());
				soundTexture.texture = Prefences.p.IsSoundActive() ? soundOnTexture : soundOffTexture;
					// Restarting the menu music right after the change lets MusicPlayer act on the
					// new sound setting.
					MusicPlayer.mp.StopMusic();
					MusicPlayer.mp.PlayOnlyOneInstance(MusicPlayer.mp.MenuBg);
				Debug.Log("music Button");
			}
			// Settings click: hides the main menu, shows settings, and syncs the sound icon, which
			// may be changed inside settings.
			if(OnClickSetting.Settingclick==true)
			{
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Settings;
				OnClickSetting.Settingclick=false;
				scene1_mainmenu.SetActive(false);
				scene5_Setting.SetActive(true);
				soundTexture.texture = Prefences.p.IsSoundActive() ? soundOnTexture : soundOffTexture;
				appICE.tagEvent("OnMainMenu");
				Debug.Log("Appice When On Main Menu (Setting)");
			
				Neocortex.onCustomEventG("OnCustomSettingScreen", Neocortex.AdPlacement.Up);
			}

			
			// Also raised by the locked mode buttons in ManageLockedItems, which shows this store
			// panel.
			if(Onclickstore.storeClick==true)
			{
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Store;
				
				Onclickstore.storeClick=false;
				scene1_mainmenu.SetActive(false);
				scene11_store.SetActive(true);
				Neocortex.onCustomEventG("OnCustomStoreScreen", Neocortex.AdPlacement.Middle);
			}
			// Raised by OnClickGTCS after the teams are stored; it hides the selection panels and
			// sets GoToToss, so the toss block below runs in this same frame and the stadium panel
			// is never shown.
			if(OnClickGTCS.openstadiumSelection==true)
			{
				OnClickGTCS.openstadiumSelection=false;
				scene6_matchSettings.SetActive(false);
				scene_countrySelection.SetActive(false);
				
				scene7_StadiumSelection.SetActive(false);
				GoToToss_Screen.GoToToss=true;
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.StadiumSelection;
				
				Neocortex.onCustomEventG("OnCustomStadiumScreen", Neocortex.AdPlacement.Up);

			}
			// The toss screen takes the mode's allowed overs and starts with the first entry, e.g.
			// allowedOvers {5, 10, 20} gives 5 selected overs.
			if(GoToToss_Screen.GoToToss==true)
			{
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.NOPROCESSING;
					GoToToss_Screen.GoToToss=false;
				scene7_StadiumSelection.SetActive(false);
				scene8_Toss.SetActive(true);
				TossScene.ts.allowedOvers = MatchMakingData.mmd.mode.allowedOvers;
				TossScene.ts.selectedOvers = MatchMakingData.mmd.mode.allowedOvers[0];
				System.GC.Collect();
				
				// In batting-only modes the over choice made on OverSelectionPanel replaces those
				// defaults, and onClickBowling is called at once.
				if(MatchMakingData.mmd.mode.isBattingOnly)
				{
					TossScene.ts.allowedOvers = OverSelectionPanel.osp.allowedOvers;
					TossScene.ts.selectedOvers = OverSelectionPanel.osp.selectedOvers;
					TossScene.ts.activeIndex = OverSelectionPanel.osp.activeIndex;
					TossScene.ts.onClickBowling();
				}
				
			}
			// Also raised by ReturnButtonHandeller while on the Store screen, which is why this
			// block hides the store panel as well as settings.
			if(OnClickBack_Setting.backclickSetting==true)
			{
				OnClickBack_Setting.backclickSetting=false;
				scene1_mainmenu.SetActive(true);
				scene5_Setting.SetActive(false);
				scene11_store.SetActive(false);
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Menu;
				appICE.tagEvent("OnMainMenu");
				Debug.Log("Appice When On Main Menu (By Setting)");
			
				Neocortex.onMainMenuG(Neocortex.AdPlacement.Up);
			}
			// Raised by the team-selection back button or the back key on TeamSelection; it
			// returns to the menu and drops the match settings and country panels.
			if(OnClickBack_TeamSel.backclickTS==true)
			{
				OnClickBack_TeamSel.backclickTS=false;
				scene1_mainmenu.SetActive(true);
				scene6_matchSettings.SetActive(false);
				scene_countrySelection.SetActive(false);
				ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Menu;
				
				Neocortex.onMainMenuG(Neocortex.AdPlacement.Up);
			}
			// Set by JumptoMatch as GameWorld loads additively; hides the squad screens and this
			// manager's own object.
			if(JumptoMatch.jumpToMatch==true)
			{
				JumptoMatch.jumpToMatch=false;
				scene9_ShowBattingTeamSquad.SetActive (false);
				scene10_ShowBowlingTeamSquad.SetActive (false);
				gameObject.SetActive(false);
			}
		}
	
		
}
