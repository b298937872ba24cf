/*
 * Builds the chosen team's batting card in three labels, one line per player, using the team index
 * from CountrySelection. It then sets the match-jump flag and loads the match scene additively;
 * Awake publishes the instance in the static bts.
 */
using UnityEngine;

public class BattingTeamSheet : MonoBehaviour {
	public UILabel playerNames;
	public UILabel status;
	public UILabel runs;
	public static BattingTeamSheet  bts;

	void Awake()
	{
		bts = this;
	}
	public void showTeamSheet()
	{
		Player[] players = AllTeamData.atd.allTeams[CountrySelection.cs.yourTeamIndex].players;
		
		string pname = string.Empty ;
		runs.text = string.Empty ;
		status.text = string.Empty ;
		for(int i = 0 ; i < players.Length ; i++)
		{
			pname = pname + players[i].name + " \n";
			status.text += players[i].battingStatus + "\n";
			int runsInt =  players[i].runsScored  ;
			int ballsInt = players[i].ballsFaced  ;
			// Runs and balls are joined with a dot, so 34 off 20 shows "34.20" and 12 with no
			// balls faced shows "12". Zero runs gives a blank line even when balls were faced.
			string runsString = runsInt > 0 ? ballsInt > 0 ? runsInt + "." +ballsInt : runsInt.ToString() : string.Empty;
			runs.text+= runsString+"\n";
		}
		
		playerNames.text = pname;
		playerNames.UpdateNGUIText();
		status.UpdateNGUIText();
		JumptoMatch.jumpToMatch = true;
		Application.LoadLevelAdditive("GameWorld");
	}
}
