/*
 * Runs both innings of a match. Init builds each Innings, linking both Teams to it, and starts the
 * first. ballDecided records each ball the umpire gives, closes overs, changes bowlers and ends an
 * innings on overs, ten wickets or a passed target. Ending the first innings starts the second and
 * waits for the batting sheet; ending the second shows the result. When the user bowls, an over's
 * end also waits on the bowling sheet, and Update resumes play once that sheet is hidden.
 * autoPlayInningsAndUpdateIt instead fills the first innings with a generated score.
 */
using UnityEngine;

/// <summary>
/// Both innings of the match: records each ball the umpire gives, changes overs and bowlers, ends an
/// innings (overs done, all out, target passed) and gives the result.
/// </summary>
public class OverManager : MonoBehaviour
{
	public static OverManager ovm;
	public Innings firstInnings, secondInnings, currentInnings;
	/// <summary>
	/// Set whenever a team sheet is shown, so that play resumes only after the sheet is hidden.
	/// </summary>
	bool waitingForSheet;

	void Awake()
	{
		ovm = this;
	}

	// After an over the user bowls or an innings ends, play waits for the sheet's Next.
	void Update()
	{
		if (waitingForSheet && !IngameTeamSheet.its.isSheetVisible)
		{
			waitingForSheet = false;
			Debug.Log("Bowler: " + currentInnings.bowlingTeam.currentBowler.name);
			GameStateManager.gsm.changeState_Umpire_ControlsReady();
		}
	}

	public void Init()
	{
		MatchMakingData m = MatchMakingData.mmd;
		// The same two teams appear in both innings with their roles swapped, so each Team points
		// to the innings it bats in and the one it bowls in.
		firstInnings = newInnings(m.getFirstBattingTeam(), m.getSecondBattingTeam());
		secondInnings = newInnings(m.getSecondBattingTeam(), m.getFirstBattingTeam());
		firstInnings.resetInningsData();
		secondInnings.resetInningsData();
		currentInnings = firstInnings;
		firstInnings.startInnings();
		Debug.Log("Match: " + firstInnings.battingTeam.fullName + " bat first against " + firstInnings.bowlingTeam.fullName + ", " + m.noOfOvers + " overs");
	}

	Innings newInnings(Team batting, Team bowling)
	{
		Innings inn = new Innings();
		inn.battingTeam = batting;
		inn.bowlingTeam = bowling;
		batting.battingInnings = inn;
		bowling.bowlingInnings = inn;
		return inn;
	}

	public string scoreLine(Innings inn)
	{
		return inn.battingTeam.name + " " + inn.runsScored + "/" + inn.wicketsFallen + " (" + inn.oversPlayed + "." + inn.ballno + ")";
	}

	public void ballDecided(BallChar bc)
	{
		Innings inn = currentInnings;
		bc.batsman = inn.battingTeam.currentBatsman;
		bc.bowler = inn.bowlingTeam.currentBowler;
		// Wides and no-balls aren't legal deliveries: their runs count, but they add no ball to
		// the over.
		if (!bc.isWideBall && !bc.isNoBall)
			inn.ballno++;
		inn.runsScored += bc.getScore();
		if (bc.isWicket)
			inn.wicketsFallen++;
		// Six legal balls close the over; changeOver and updateBowler see it before oversPlayed
		// counts it and ballno goes back to 0.
		bool overDone = inn.ballno == 6;
		if (overDone)
		{
			inn.changeOver(bc);
			inn.bowlingTeam.updateBowler(bc);
			inn.oversPlayed++;
			inn.ballno = 0;
		}
		else
		{
			inn.updateDelivery(bc);
		}
		if (bc.isWicket)
			inn.bringNewBatsMan();
		Debug.Log(scoreLine(inn));
		// Checked after the ball is recorded; e.g. chasing 120, reaching 121 ends the second
		// innings at once, while 120 plays on.
		if (inn.oversPlayed >= MatchMakingData.mmd.noOfOvers || inn.wicketsFallen >= 10 || (inn == secondInnings && inn.runsScored > firstInnings.runsScored))
		{
			endInnings();
			return;
		}
		// A new bowler is picked only after an over that didn't also end the innings.
		if (overDone)
		{
			nextBowler(inn.bowlingTeam);
			if (GameStateManager.gsm.isBowlingUIOn)
			{
				IngameTeamSheet.its.showBowlingTeamSheet(inn.bowlingTeam);
				waitingForSheet = true;
				return;
			}
			Debug.Log("Bowler: " + inn.bowlingTeam.currentBowler.name);
		}
		GameStateManager.gsm.changeState_Umpire_ControlsReady();
	}

	// One of the last four players, never the one who bowled the last over.
	void nextBowler(Team team)
	{
		Player last = team.currentBowler;
		// Random.Range with ints excludes 11, so indices 7 to 10 are drawn until one differs from
		// the last bowler.
		while (team.currentBowler == last)
			team.currentBowler = team.players[Random.Range(7, 11)];
	}

	void endInnings()
	{
		currentInnings.isInningOver = true;
		Debug.Log("Innings over: " + scoreLine(currentInnings));
		if (currentInnings == secondInnings)
		{
			showResult();
			return;
		}
		// The second innings is already current while its sheet shows; Update then hands play
		// back.
		startSecondInnings();
		IngameTeamSheet.its.showBattingTeamSheet(firstInnings.battingTeam, true);
		waitingForSheet = true;
	}

	void startSecondInnings()
	{
		currentInnings = secondInnings;
		secondInnings.startInnings();
		GameStateManager.gsm.loadSecondInnings();
		Debug.Log(secondInnings.battingTeam.fullName + " need " + (firstInnings.runsScored + 1) + " to win");
	}

	void showResult()
	{
		int target = firstInnings.runsScored;
		int chased = secondInnings.runsScored;
		// E.g. 150 to chase: 140/6 loses by 10 runs; 151/6 wins by 10 - 6 = 4 wickets; 150 is a
		// tie.
		bool isTie = chased == target;
		Team winner = chased > target ? secondInnings.battingTeam : firstInnings.battingTeam;
		string teamName = isTie ? firstInnings.battingTeam.fullName + " vs " + secondInnings.battingTeam.fullName : winner.fullName;
		string status = isTie ? "Match tied" : chased > target ? "won by " + (10 - secondInnings.wicketsFallen) + " wickets" : "won by " + (target - chased) + " runs";
		Debug.Log("Result: " + teamName + " " + status);
		// The win flag is set only when the user's team wins, and never on a tie.
		MatchResultScreen.mrs.showWonResult(isTie, !isTie && winner == MatchMakingData.mmd.yourTeam, teamName, status);
		GameStateManager.gsm.changeState_MatchOver();
	}

	// Batting-only: the first innings is played for the user, then his chase starts.
	public void autoPlayInningsAndUpdateIt()
	{
		Innings inn = firstInnings;
		int overs = MatchMakingData.mmd.noOfOvers;
		// E.g. 5 overs at a run rate of 7, scaled by 0.8 to 1.2, gives 28 to 42 runs.
		int runs = Mathf.RoundToInt(overs * MatchMakingData.mmd.difficultyMode.opponentRunRate * Random.Range(0.8f, 1.2f));
		// The integer range excludes 10, so the generated innings is never all out.
		int wickets = Random.Range(0, 10);
		inn.setScore(runs, overs, 0, wickets);
		inn.isInningOver = true;
		Player[] ps = inn.battingTeam.players;
		// The fallen batsmen plus the two still at the crease have batted.
		int batted = wickets + 2;
		for (int i = 0; i < batted; i++)
		{
			bool last = i == batted - 1;
			// Those out are bowled by players 7 to 10 in turn; the rest are not out.
			ps[i].battingStatus = i < wickets ? "b " + inn.bowlingTeam.players[7 + i % 4].name : "not out";
			// Runs and balls are split by integer division, and the last batter takes the
			// remainder; e.g. 35 runs over 4 gives 8, 8, 8 and 11.
			ps[i].runsScored = last ? runs - runs / batted * i : runs / batted;
			ps[i].ballsFaced = last ? overs * 6 - overs * 6 / batted * i : overs * 6 / batted;
		}
		inn.battingTeam.wicketsDown = wickets;
		Debug.Log("Innings played: " + scoreLine(inn));
		// The chase starts just as it would after a first innings that was played.
		startSecondInnings();
	}
}
