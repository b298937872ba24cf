/*
 * Lets the player pick two different teams by stepping two wrapping indexes into AllTeamData's
 * team list. Every step also shows the matching flag texture. The up and down handlers never leave
 * both indexes equal, because a clash is resolved by stepping one more place.
 * NextScreenGameSettings copies both picks into MatchMakingData and hands control to the
 * game-settings screen.
 */
using UnityEngine;
using NeocortexData;

public class CountrySelection : MonoBehaviour {

	public static CountrySelection cs;
	public GameObject gameSettingsScreen;
	public GameObject countrySelectionScreen;
	public int yourTeamIndex;
	public int opponentTeamIndex;
	public GameObject yourteam;
	public GameObject opponentteam;
	
	public Texture2D default_your_texture;
	public Texture2D default_opp_texture;
	void Awake () {
		// Only the first instance becomes the shared cs; later copies leave it unchanged.
		if (cs == null) {
			cs = this;
		}
	}

	/// <summary>
	/// The button calls are made here so that both flags get drawn. With at least four teams, the
	/// sequence runs your 1→2 (skips opponent), opponent 2→3 (skips yours), your 1, your 0,
	/// opponent 2, and ends at your 0 against opponent 2.
	/// </summary>
	void Start () {
		yourTeamIndex = 0;
		opponentTeamIndex = 1; 
		YourTeamUp_Button();
		OpponentTeamUp_Button();
		YourTeamDown_Button();
		YourTeamDown_Button();
		OpponentTeamDown_Button(); 
		Debug.Log("AllTeam Length" + AllTeamData.atd.allTeams.Length);
		
	}
	
	/// <summary>
	/// Steps down and wraps below zero to the last team. If it lands on the opponent, it steps once
	/// more. With three teams, your 1 and opponent 0, it goes 0, then clashes, then wraps to 2.
	/// </summary>
	public void YourTeamDown_Button()
	{
		yourTeamIndex--;
		if(yourTeamIndex<0)
		{
			yourTeamIndex = AllTeamData.atd.allTeams.Length-1;
		}
		if(yourTeamIndex==opponentTeamIndex)
		{
			yourTeamIndex--;
			if(yourTeamIndex<0)
			{
				yourTeamIndex = AllTeamData.atd.allTeams.Length-1;
			}
		}
		yourteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams[yourTeamIndex].flagYour;
		Debug.Log("OPPONENT TEAM UP" + yourTeamIndex);
		
		
	}
	public void YourTeamUp_Button()
	{
		yourTeamIndex++;
		if(yourTeamIndex>AllTeamData.atd.allTeams.Length-1)
		{
			yourTeamIndex = 0;
		}
		if(yourTeamIndex==opponentTeamIndex)
		{
			yourTeamIndex++;
			if(yourTeamIndex>AllTeamData.atd.allTeams.Length-1)
			{
				yourTeamIndex = 0;
			}
		}
		yourteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams[yourTeamIndex].flagYour;
		Debug.Log("OPPONENT TEAM UP" + yourTeamIndex);
		
		
	}
	public void OpponentTeamDown_Button()
	{
		opponentTeamIndex--;
		if(opponentTeamIndex<0)
		{
			opponentTeamIndex = AllTeamData.atd.allTeams.Length-1;
		}
		if(opponentTeamIndex==yourTeamIndex)
		{
			opponentTeamIndex--;
			if(opponentTeamIndex<0)
			{
				opponentTeamIndex = AllTeamData.atd.allTeams.Length-1;
			}
		}
		opponentteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams[opponentTeamIndex].flagOpp;
		Debug.Log("OPPONENT TEAM UP" + opponentTeamIndex);
		
	}
	public void OpponentTeamUp_Button()
	{
		opponentTeamIndex++;
		if(opponentTeamIndex>AllTeamData.atd.allTeams.Length-1)
		{
			opponentTeamIndex = 0;
		}
		if(opponentTeamIndex==yourTeamIndex)
		{
			opponentTeamIndex++;
			if(opponentTeamIndex>AllTeamData.atd.allTeams.Length-1)
			{
				opponentTeamIndex = 0;
			}
		}
		opponentteam.GetComponent<GUITexture>().texture = AllTeamData.atd.allTeams[opponentTeamIndex].flagOpp;
		Debug.Log("OPPONENT TEAM UP" + opponentTeamIndex);
		
	}
	/// <summary>
	/// The panel's allowed overs and active index are set before its Start is called, so it starts
	/// from the current mode's list at entry 0.
	/// </summary>
	public void NextScreenGameSettings(){
		MatchMakingData.mmd.yourTeam = AllTeamData.atd.allTeams[cs.yourTeamIndex];
		MatchMakingData.mmd.opponentTeam = AllTeamData.atd.allTeams[cs.opponentTeamIndex];
		gameSettingsScreen.SetActive(true);
		OverSelectionPanel.osp.allowedOvers = MatchMakingData.mmd.mode.allowedOvers;
		OverSelectionPanel.osp.activeIndex = 0;
		OverSelectionPanel.osp.Start();
		ReturnButtonHandeller.rbh.CurrentScreen = ScreenStates.NOPROCESSING;
		Neocortex.onCustomEventG ("OnCustomStadiumScreen",Neocortex.AdPlacement.Banner);
		countrySelectionScreen.SetActive(false);
	}
}
