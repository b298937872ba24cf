/*
 * Routes the device back key according to which screen is active. Other scripts set CurrentScreen
 * as they change panels; the setter also keeps the previous value. Update reads the state on
 * Escape or Home release and either calls into ManageLockedItems or MatchResultScreen, reloads
 * MenuScene, or raises a static back flag that ManageScenesinMenu polls. ScreenStates holds the
 * int codes for the states.
 */
using UnityEngine;

public class ReturnButtonHandeller : MonoBehaviour 
{
	public static ReturnButtonHandeller rbh;

	int _currentScreen = 0; 
	int _previousScreen = 0;
	
	void Awake()
	{
		// Survives scene loads, so the back key works in every scene while rbh points to this
		// object.
		DontDestroyOnLoad(gameObject);
		rbh = this;
	}
	
	public int CurrentScreen 
	{
		get
		{
			return _currentScreen;
		}
		set
		{
			// Each assignment pushes the old value to _previousScreen, even when setting the same
			// screen.
			_previousScreen = _currentScreen;
			_currentScreen = value;
			Debug.Log("screenChangedTo :::"+_currentScreen);
		}
	}
	
	public int PreviousScreen
	{
		get
		{
			return _previousScreen;
		}
		set
		{
			_previousScreen = value;
			Debug.Log("prevScreenChangedTo ::: "+_previousScreen);
		}
	}
	
	
	void Start ()
	{
		// Splash on start makes the back key do nothing until another script records a screen.
		CurrentScreen = ScreenStates.Splash;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyUp(KeyCode.Escape)  || Input.GetKeyUp(KeyCode.Home))
		{
			switch(_currentScreen)
			{
				// QuitDialog and Menu both call onReturnButtonPressed, which toggles the dialog,
				// so back first opens it and then closes it.
				case ScreenStates.QuitDialog:
					ManageLockedItems.mli.onReturnButtonPressed();
					CurrentScreen = ScreenStates.Menu;
				break;
				
				case ScreenStates.Splash:
				
				break;
				
				case ScreenStates.Menu:
					ManageLockedItems.mli.onReturnButtonPressed();
					CurrentScreen = ScreenStates.QuitDialog;
				break;
					
				case ScreenStates.Settings:
					CurrentScreen = ScreenStates.Menu;
					Application.LoadLevel("MenuScene");
				break;
				
				// Store raises the settings back flag; ManageScenesinMenu handles it by hiding
				// both the settings and store panels.
				case ScreenStates.Store:
					OnClickBack_Setting.backclickSetting=true;
				break;
				
				case ScreenStates.TeamSelection:
					OnClickBack_TeamSel.backclickTS=true;
				break;
				
				case ScreenStates.StadiumSelection:
					CurrentScreen = ScreenStates.Menu;
					Application.LoadLevel("MenuScene");
				break;
				
				case ScreenStates.TargetScreen:
				break;
				
				case ScreenStates.BattingScoreCard:
				break;
				
				case ScreenStates.BowlingScoreCard:
				break;
				
				case ScreenStates.MatchOver:
					MatchResultScreen.mrs.mainButton();
				break;
			}
		}
	}
}


/// <summary>
/// Plain int codes for CurrentScreen, with negative codes for the quit dialog and splash.
/// </summary>
public class ScreenStates
{
	public const int QuitDialog 		= 	-2;
	public const int Splash				= 	-1;
	public const int Menu 				= 	0;
	public const int Settings 			= 	1;
	public const int Store				= 	2;
	public const int TeamSelection		=	3;
	public const int StadiumSelection	=	4;
	public const int TargetScreen		=	5;
	public const int BattingScoreCard	=	6;
	public const int BowlingScoreCard	=	7;
	public const int MatchOver			=	8;
	
	public const int NOPROCESSING		=	9;
}
