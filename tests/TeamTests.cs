/*
 * Unit tests of a team's batting and bowling rules on one innings, built by the constructor with
 * teams A and B of eleven players named by letter and index. Balls come from Play.Ball, so runs
 * and extras are set directly without the game running. Each test gets a new instance, so every
 * test starts on a fresh innings.
 */
using UnityEngine;
using Xunit;

public class TeamTests
{
	Team bat = NewTeam("A"), bowl = NewTeam("B");

	public TeamTests()
	{
		Innings inn = new Innings();
		inn.battingTeam = bat;
		inn.bowlingTeam = bowl;
		bat.battingInnings = bowl.bowlingInnings = inn;
		// The innings starts only after both teams are linked to it; the tests rely on the start
		// it gives: P(0) on strike, P(1) running, and B10 bowling.
		inn.startInnings();
	}

	static Team NewTeam(string n)
	{
		Player[] ps = new Player[11];
		for (int i = 0; i < 11; i++) ps[i] = new Player(n + i);
		return new Team(n, n, ps, null, null, null, null, null);
	}

	static BallChar Out(int runs, OUT_TYPE how)
	{
		BallChar bc = Play.Ball(runs);
		bc.isWicket = true;
		bc.outType = how;
		return bc;
	}

	Player P(int i) { return bat.players[i]; }

	[Fact]
	public void OddRunsAndTheOverChangeStrikeAndAWideIsNoBallFaced()
	{
		// Trace: the single swaps ends, putting P1 on strike. The 2 and the bounced boundary four
		// give him 6. The wide counts as no ball faced, and the no-ball's run makes his 7 off 3
		// balls and swaps strike back to P0.
		bat.updateBatsman(Play.Ball(1));
		Assert.Same(P(1), bat.currentBatsman);
		Assert.Same(P(0), bat.currentRunner);
		bat.updateBatsman(Play.Ball(2));
		BallChar four = Play.Ball(0);
		four.reachedBoundary = four.hasBounced = true;
		bat.updateBatsman(four);
		bat.updateBatsman(Play.Ball(0, wide: true));
		bat.updateBatsman(Play.Ball(1, noBall: true));
		Assert.Same(P(0), bat.currentBatsman);
		Assert.Equal(new[] { 7, 3 }, new[] { P(1).runsScored, P(1).ballsFaced });
		Assert.Equal(new[] { 1, 1 }, new[] { P(0).runsScored, P(0).ballsFaced });
		// At an over's end, strike changes on top of the ball's own runs: a dot swaps once, while
		// a single swaps twice and leaves P1 on strike.
		bat.updateBatsmanByOver(Play.Ball(0));
		Assert.Same(P(1), bat.currentBatsman);
		bat.updateBatsmanByOver(Play.Ball(1));
		Assert.Same(P(1), bat.currentBatsman);
	}

	[Fact]
	public void TheBowlerCountsValidBallsOversRunsAndWicketsButNoRunOuts()
	{
		// Five dots, a wide and a no-ball with 1 run give 5 valid balls and no over. Each extra
		// adds one run, making 3 runs given.
		for (int i = 0; i < 5; i++) bowl.updateBowler(Play.Ball(0));
		bowl.updateBowler(Play.Ball(0, wide: true));
		bowl.updateBowler(Play.Ball(1, noBall: true));
		Player b = bowl.currentBowler;
		Assert.Equal(new[] { 5, 0, 3, 0 }, new[] { b.totalValidBallsBowled, b.oversBowled, b.runsGiven, b.wicketsTaken });
		// The bowled ball is the sixth valid ball and completes an over; the run out adds a ball
		// and a run but no wicket.
		bowl.updateBowler(Out(0, OUT_TYPE.BOLD));
		bowl.updateBowler(Out(1, OUT_TYPE.RUNOUT));
		Assert.Same(bowl.players[10], b);
		Assert.Equal(new[] { 7, 1, 4, 1 }, new[] { b.totalValidBallsBowled, b.oversBowled, b.runsGiven, b.wicketsTaken });
	}

	[Theory]
	[InlineData(0, OUT_TYPE.BOLD, false, "b B10", 2, 1)]
	[InlineData(0, OUT_TYPE.CATCH, true, "caught b B10", 1, 2)]
	[InlineData(1, OUT_TYPE.RUNOUT, false, "run out", 1, 2)]
	public void TheNewBatsmanTakesTheOutBatsmansEnd(int runs, OUT_TYPE how, bool lastOfOver, string status, int striker, int runner)
	{
		if (lastOfOver) bat.updateBatsmanByOver(Out(runs, how));
		else bat.updateBatsman(Out(runs, how));
		bat.bringNewBatsMan();
		Assert.Equal(status, P(0).battingStatus);
		Assert.Same(P(striker), bat.currentBatsman);
		Assert.Same(P(runner), bat.currentRunner);
		Assert.Equal("not out", P(2).battingStatus);
		Assert.Equal("", P(3).battingStatus);
		Assert.Equal(1, bat.wicketsDown);
	}
}
