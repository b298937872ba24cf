/*
 * Confirms both chosen teams and starts the match setup. On click it copies the teams picked on
 * CountrySelection into MatchMakingData.mmd and raises openstadiumSelection, which
 * ManageScenesinMenu.Update polls to hide the selection panels and go straight to the toss screen.
 * It then sends an OnPlayStart event with the mode, overs, batting mode and difficulty.
 */
using semusi;
using UnityEngine;
using System.Collections.Generic;

public class OnClickGTCS : MonoBehaviour 
{
	public static bool openstadiumSelection;
	public GameObject rootToInActivate;
	// Use this for initialization
	void Start () {
		openstadiumSelection = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		Debug.Log("GO TO COUNTRY SELECTION Clicked");
		
		// The indices point into AllTeamData.atd.allTeams; out-of-range values throw here, before
		// the flag is raised.
		MatchMakingData.mmd.yourTeam = AllTeamData.atd.allTeams[CountrySelection.cs.yourTeamIndex];
		MatchMakingData.mmd.opponentTeam = AllTeamData.atd.allTeams[CountrySelection.cs.opponentTeamIndex];
		
		// Raised only after both teams are stored, so the toss screen always has them.
		openstadiumSelection = true;
		Debug.Log(":::::"+MatchMakingData.mmd.mode.name);
		Debug.Log("::::::::::::" + MatchMakingData.mmd.noOfOvers);
		Debug.Log("::::::::::" + MatchMakingData.mmd.difficultyMode.modeName);
		Debug.Log("::::::::::" + MatchMakingData.mmd.mode.isBattingOnly);
		
		// AppIce Event OnPlayStart
		var evtParams 	= new Dictionary<string, string>();
		
		evtParams.Add("game_mode", 		MatchMakingData.mmd.mode.name);
		evtParams.Add("overs_no", 		MatchMakingData.mmd.noOfOvers.ToString());
		// isBattingOnly is sent as readable text, "Batting Only" or "Complete Match".
		evtParams.Add("batting_mode", 	MatchMakingData.mmd.mode.isBattingOnly ? "Batting Only" : "Complete Match");
		evtParams.Add("difficulty_mode",MatchMakingData.mmd.difficultyMode.modeName);
		
		appICE.tagEvent("OnPlayStart", evtParams);
		Debug.Log("AppIce OnPlayStart:::::::game_mode :::::"+MatchMakingData.mmd.mode.name+":::::::overs_no:::::" + MatchMakingData.mmd.noOfOvers.ToString()+"::::::::batting_mode::::" + MatchMakingData.mmd.mode.isBattingOnly+":::::::difficulty_mode ::::::::"+ MatchMakingData.mmd.difficultyMode.modeName);
			
	}
}
