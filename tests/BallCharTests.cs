/*
 * Checks BallChar scoring on Play.Ball deliveries: getScore counts the runs, a boundary and one
 * extra for a wide or no ball, while getBatsmanScore leaves that extra out, and a wicket wipes the
 * runs unless it is a run out.
 */
using UnityEngine;
using Xunit;

public class BallCharTests
{
	/// <summary>
	/// A boundary is four when it bounced and six when it did not; e.g. a no ball reaching a
	/// bounced boundary gives 4 + 1 = 5 to the total and 4 to the batsman, and a wide with no runs
	/// gives 1 and 0.
	/// </summary>
	[Theory]
	[InlineData(3, false, false, false, false, 3, 3)]
	[InlineData(0, true, true, false, false, 4, 4)]
	[InlineData(0, true, false, false, false, 6, 6)]
	[InlineData(0, true, true, true, false, 5, 4)]
	[InlineData(1, false, false, true, false, 2, 1)]
	[InlineData(0, false, false, false, true, 1, 0)]
	public void ABallScoresItsRunsBoundaryAndOneExtraForAWideOrNoBall(int runs, bool boundary, bool bounced, bool noBall, bool wide, int score, int batsman)
	{
		BallChar bc = Play.Ball(runs, noBall, wide);
		bc.reachedBoundary = boundary;
		bc.hasBounced = bounced;
		Assert.Equal(score, bc.getScore());
		Assert.Equal(batsman, bc.getBatsmanScore());
	}

	[Theory]
	[InlineData(OUT_TYPE.BOLD, false, 0, 0)]
	[InlineData(OUT_TYPE.CATCH, false, 0, 0)]
	[InlineData(OUT_TYPE.LBW, false, 0, 0)]
	[InlineData(OUT_TYPE.BOLD_CATCH_LBW, false, 0, 0)]
	[InlineData(OUT_TYPE.RUNOUT, false, 2, 2)]
	[InlineData(OUT_TYPE.RUNOUT, true, 3, 2)]
	public void OnlyARunOutKeepsTheRunsOfTheBall(OUT_TYPE how, bool noBall, int score, int batsman)
	{
		// Two runs off the ball: a run out keeps them (3 with a no ball's extra), and every other
		// dismissal scores 0.
		BallChar bc = Play.Ball(2, noBall);
		bc.isWicket = true;
		bc.outType = how;
		Assert.Equal(score, bc.getScore());
		Assert.Equal(batsman, bc.getBatsmanScore());
	}
}
