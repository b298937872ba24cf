/*
 * Builds BallChar results by hand and feeds them to OverManager.ovm.ballDecided, then checks
 * innings counts, bowler figures, the change of bowler and striker at an over's end, the three
 * endings of a chase and the switch from first to second innings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// OverManager.ballDecided driven inside a started match: the chase of a batting-only match, or the first
// innings of a complete one where the user bowls.
public class OverManagerTests
{
	/// <summary>
	/// overs is applied only in the batting-only branch, stepping down from the default 6; complete
	/// mode has the user bowl first.
	/// </summary>
	static Play Match(int overs, bool complete)
	{
		Play play = new Play();
		play.Run("click QuickMatch", "click Next");
		if (complete) play.Run("click ModeRight", "click GoToToss", "click Bowling", "click PlayBowling", "wait 1");
		else
		{
			for (int i = overs; i < 6; i++) play.Run("click OversLeft");
			play.Run("click GoToToss", "click Play", "wait 1");
		}
		return play;
	}

	static void Decide(Play play, int count, int runs = 0, bool noBall = false, bool wide = false, bool wicket = false)
	{
		for (int i = 0; i < count; i++)
		{
			BallChar bc = Play.Ball(runs, noBall, wide);
			bc.isWicket = wicket;
			bc.outType = OUT_TYPE.BOLD;
			OverManager.ovm.ballDecided(bc);
		}
		play.Run("wait 0");
	}

	[Fact]
	public void TheSixthLegalBallEndsTheOverAndChangesTheBowler()
	{
		using (Play play = Match(2, false))
		{
			Innings inn = OverManager.ovm.currentInnings;
			Player first = inn.bowlingTeam.currentBowler, striker = inn.battingTeam.currentBatsman;
			// Five legal balls, a wide and a no ball: ballno stays 5, the runs are the two extras,
			// and the first bowler is still on.
			Decide(play, 5);
			Decide(play, 1, wide: true);
			Decide(play, 1, noBall: true);
			Assert.Equal(new[] { 0, 5, 2 }, new[] { inn.oversPlayed, inn.ballno, inn.runsScored });
			Assert.Same(first, inn.bowlingTeam.currentBowler);
			// The sixth legal ball ends the over: the bowler has 6 valid balls, 1 over and 2 runs
			// given.
			Decide(play, 1);
			Assert.Equal(new[] { 1, 0, 2 }, new[] { inn.oversPlayed, inn.ballno, inn.runsScored });
			Assert.Equal(new[] { 6, 1, 2 }, new[] { first.totalValidBallsBowled, first.oversBowled, first.runsGiven });
			Player next = inn.bowlingTeam.currentBowler;
			Assert.NotSame(first, next);
			// The new bowler must come from players 7 to 10 of the bowling side.
			Assert.Contains(next, new List<Player>(inn.bowlingTeam.players).GetRange(7, 4));
			Assert.NotSame(striker, inn.battingTeam.currentBatsman);
			Assert.Contains("WI 2/0 (1.0)", play.Log);
			Assert.Contains("Bowler: " + next.name, play.Log);
			Assert.Equal(STATES.CONTROLS_READY, GameStateManager.gsm.CurrentState);
		}
	}

	[Theory]
	[InlineData("target", "Won", "West Indies won by 10 wickets")]
	[InlineData("wickets", "Lost", "South Africa won by {0} runs")]
	[InlineData("overs", "Tied", "South Africa vs West Indies Match tied")]
	public void TheChaseEndsOnTheTargetTenWicketsOrItsOversWithTheResult(string end, string window, string result)
	{
		using (Play play = Match(2, false))
		{
			int target = OverManager.ovm.firstInnings.runsScored;
			// target is the first innings' runs, so target + 1 wins at once; ten wickets without a
			// run lose by target runs; target runs then 11 dot balls use up both overs level, a
			// tie.
			if (end == "target") Decide(play, 1, target + 1);
			if (end == "wickets") Decide(play, 10, wicket: true);
			if (end == "overs")
			{
				Decide(play, 1, target);
				Decide(play, 11);
			}
			Assert.True(OverManager.ovm.secondInnings.isInningOver);
			Assert.Equal(STATES.MATCH_OVER, GameStateManager.gsm.CurrentState);
			Assert.Contains("Result: " + string.Format(result, target), play.Log);
			Assert.NotNull(Play.Active(window));
			// Exactly one of the three result windows is active.
			Assert.Equal(1, new[] { "Won", "Lost", "Tied" }.Count(w => Play.Active(w) != null));
		}
	}

	[Fact]
	public void TheFirstInningsEndingOnItsOversStartsTheChase()
	{
		using (Play play = Match(1, true))
		{
			OverManager ovm = OverManager.ovm;
			// Five dot balls and one single end the one-over first innings at 1/0, so West Indies
			// need 2.
			Decide(play, 5);
			Decide(play, 1, 1);
			Assert.True(ovm.firstInnings.isInningOver);
			Assert.Same(ovm.secondInnings, ovm.currentInnings);
			Assert.Contains("Innings over: SAF 1/0 (1.0)", play.Log);
			Assert.Contains("West Indies need 2 to win", play.Log);
			// The chase starts with batting controls on and the team sheet visible.
			Assert.True(GameStateManager.gsm.isBattingUIOn);
			Assert.True(IngameTeamSheet.its.isSheetVisible);
			Assert.Equal("not out", ovm.secondInnings.battingTeam.currentBatsman.battingStatus);
		}
	}
}
