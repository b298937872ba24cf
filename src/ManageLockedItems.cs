/*
 * Drives the main menu's match-mode buttons and its quit dialog. Each playable mode button writes
 * a mode into MatchMakingData.mmd, hides this menu, shows the country selection screen, marks
 * TeamSelection in ReturnButtonHandeller and sends an ad event. Locked buttons only raise
 * Onclickstore.storeClick, which ManageScenesinMenu.Update polls to open the store panel.
 * ReturnButtonHandeller calls onReturnButtonPressed on Escape or Home from its Menu and QuitDialog
 * states to show or hide the dialog.
 */
using Analytics;
using NeocortexData;
using UnityEngine;

public class ManageLockedItems : MonoBehaviour
{
	public static ManageLockedItems mli;
	
	public GameObject countrySelectionScreen;
	
	public GameObject unlock_t20;
	public GameObject	locked_t20;
	
	public GameObject unlock_odi;
	public GameObject	locked_odi;
	
	private bool PlayT20Match = false;
	private bool PlayQuickMatch = false;
	private bool PlayODIMatch = false;
	
	public GameObject quitDialog;
	
	private bool dialogVisible = false;
	
	void Awake()
	{
		// ReturnButtonHandeller reaches this menu through mli, so Awake has to run before any back
		// key is handled.
		mli=this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Both modes start unlocked: the locked overlays are hidden and the playable buttons
		// shown.
		locked_odi.SetActive(false);
		
		locked_t20.SetActive(false);
		
		unlock_t20.SetActive(true);
		unlock_odi.SetActive(true);
		
		MusicPlayer.mp.PlayOnlyOneInstance(MusicPlayer.mp.MenuBg);
	}
	
	public void onClickOneDayInternationalLocked()
	{
		Debug.Log("One Day International LOCKED Clicked");
		Onclickstore.storeClick = true;
	}

	public void onclickT20Locked()
	{
		Debug.Log("T20 LOCKED Clicked");
		Onclickstore.storeClick = true;
	}

	public void onClickOneDayInternational()
	{
		Debug.Log("One Day International Clicked");
		OnClickOneDayInternational.PlayODIMatch=true;
		
		PlayODIMatch=true;		
		// The mode chosen here decides which over counts OverSelectionPanel and the toss screen
		// later offer.
		MatchMakingData.mmd.mode = AllModeData.oneDay;
		
		OnClickOneDayInternational.PlayODIMatch=false;
		
		gameObject.SetActive(false);
		countrySelectionScreen.SetActive(true);						
		// Recording TeamSelection lets a back key press raise OnClickBack_TeamSel.backclickTS,
		// which returns to the menu.
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.TeamSelection;
		Neocortex.onCustomEventG("OnCustomTeamSelection", Neocortex.AdPlacement.Up);
	}
	
	public void onClickQuickMatch()
	{		
		Debug.Log("Quick Clicked");
		
		MatchMakingData.mmd.mode = AllModeData.quickPlay;
		
		gameObject.SetActive(false);
		countrySelectionScreen.SetActive(true);				
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.TeamSelection;
		Neocortex.onCustomEventG("OnCustomTeamSelection", Neocortex.AdPlacement.Up);	
	}
	
	public void onclickT20()
	{		
		Debug.Log("T20 Clicked");
		OnclickT20.PlayT20Match=true;
		
		PlayT20Match=true;		
		MatchMakingData.mmd.mode = AllModeData.t20;
		
		OnclickT20.PlayT20Match=false;
		
		gameObject.SetActive(false);
		countrySelectionScreen.SetActive(true);				
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.TeamSelection;
		Neocortex.onCustomEventG("OnCustomTeamSelection", Neocortex.AdPlacement.Up);	
	}
	
	public void onReturnButtonPressed()
	{
		// dialogVisible starts false, so the first press shows the dialog and the next hides it,
		// logging that choice as "No".
		dialogVisible = !dialogVisible;
		quitDialog.SetActive(dialogVisible);
		
		if(!dialogVisible)
		{
			Analytics.FlurryAndroid.LogEvent("OnExitDialog: No");
		}
	}
	
	public void quitGame()
	{
		Analytics.FlurryAndroid.LogEvent("OnExitDialog: Yes");
		Application.Quit();
	}
}
