/*
 * Fills a full scorecard for the chosen team, with names, batting status and runs.balls per
 * player, plus a summary line built from the team's batting innings. Unlike the batting sheet, it
 * loads no scene.
 */
using UnityEngine;

public class FinalTeamSheet : MonoBehaviour {
	public UILabel playerNames;
	public UILabel status;
	public UILabel runs;
	public UILabel FinalScore;


	public void showTeamSheet()
	{
		Player[] players = AllTeamData.atd.allTeams[CountrySelection.cs.yourTeamIndex].players;
		
		string pname = string.Empty ;
		runs.text = string.Empty ;
		status.text = string.Empty ;
		FinalScore.text = string.Empty;
		Innings innings = AllTeamData.atd.allTeams[CountrySelection.cs.yourTeamIndex].battingInnings;
		for(int i = 0 ; i < players.Length ; i++)
		{
			pname = pname + players[i].name + " \n";
			status.text += players[i].battingStatus + "\n";
			int runsInt =  players[i].runsScored  ;
			int ballsInt = players[i].ballsFaced  ;
			string runsString = runsInt > 0 ? ballsInt > 0 ? runsInt + "." +ballsInt : runsInt.ToString() : string.Empty;
			runs.text+= runsString+"\n";
			// Rebuilt on every pass, so it ends up holding the innings totals. For example, 145
			// for 6 after 19 overs and 4 balls reads "Total : 145/6 … Overs : 19.4", followed by
			// the value from evaluateExtras.
			FinalScore.text = "Total : " + innings.runsScored + "/" + innings.wicketsFallen + "\t\t\t\tOvers : " + innings.oversPlayed + "." + innings.ballno + "\t\t\t\tExtras : " + innings.evaluateExtras();
		}
		
		playerNames.text = pname;
		playerNames.UpdateNGUIText();
		status.UpdateNGUIText();


		}

	public void showBattingTeamSheet()
	{}
	public void showBowlingTeamSheet()
	{}
}
