/*
 * Shows the end-of-match window and leads back to the menu. showWonResult is called with the
 * outcome; it sends the game-over ad event, marks MatchOver for the back key, shows one of the
 * won, lost or tied windows, fills the team and status labels and reports the result to appICE.
 * mainButton, called by the result screen and by ReturnButtonHandeller on MatchOver, reloads
 * MenuScene.
 */
using System.Collections.Generic;
using NeocortexData;
using semusi;
using UnityEngine;

public class MatchResultScreen : MonoBehaviour {
	
	public static MatchResultScreen mrs;
	
	public UILabel teamName;
	public UILabel status;
	
	public GameObject uiRoot;
	
	public GameObject wonWindow;
	public GameObject lossWindow;
	public GameObject tiedWindow;
	
	public GameObject bg;
	
	public bool isVisible = false;
	/// <summary>
	/// Holds the result word sent with the OnPlayEnded event; set on every call to showWonResult.
	/// </summary>
	string resultStatus = string.Empty;

	void Awake()
	{
		mrs=this;
	}
	
	void Start()
	{
		uiRoot.SetActive(false);
		bg.SetActive(false);
		
		wonWindow.SetActive(false);
		lossWindow.SetActive(false);
		
		isVisible = false;
	}
	
	public void showWonResult(bool isTie, bool isWin, string teamNameString, string statusString)
	{
		Debug.LogError("onGameoverG:::::::::");
		Neocortex.onGameoverG(Neocortex.AdPlacement.Up);
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.MatchOver;
		isVisible = true;
		
		uiRoot.SetActive(true);
		bg.SetActive(true);
		
		// isTie is checked first, so isTie true with isWin true still shows the tied window and
		// reports TIED.
		if(!isTie)
		{
			if(isWin)
			{
				//won
				wonWindow.SetActive(true);
				lossWindow.SetActive(false);
				tiedWindow.SetActive(false);
				resultStatus = "WON";
			}
			else
			{
				//lost
				wonWindow.SetActive(false);
				lossWindow.SetActive(true);
				tiedWindow.SetActive(false);
				resultStatus = "LOST";
			}
		}
		else
		{
			wonWindow.SetActive(false);
			lossWindow.SetActive(false);
			tiedWindow.SetActive(true);
			resultStatus = "TIED";
		}
		
		teamName.text 	= teamNameString;
		status.text	 	=  statusString;
		
		Debug.Log("showResult");
		// The labels are refreshed at once so the new text shows in the window that has just been
		// activated.
		teamName.UpdateNGUIText();
		status.UpdateNGUIText();
		
		// AppIce Event ---> OnPlayEnded
		var evtParams	= new Dictionary<string, string>();
		evtParams.Add("result", resultStatus);
		appICE.tagEvent ("OnPlayEnded", evtParams);		
		Debug.Log("AppIce OnPlayEnded:::result is :::"+resultStatus);
	}
	
	
	public void mainButton()
	{
		Debug.Log("MainButtonPressed");
		// The score panel's pause handler is called only while it reports paused, before MenuScene
		// is loaded.
		if(ScorePanel.sp.isPaused)
		{
			ScorePanel.sp.pauseButtonPressed();
		}
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.Menu;
		appICE.tagEvent("OnMainMenu");
		Debug.Log("AppIce On MainMenu (From match over screen)");
		Application.LoadLevel("MenuScene");
	}
}
