using UnityEngine;
using Xunit;

public class InningsTests
{
	static BallChar Ball(bool noBall, bool wide, int runs = 0)
	{
		BallChar bc = BallChar.createNewBall(Vector3.zero, Vector3.zero, BallType.SWING, 0, 30, false);
		bc.isNoBall = noBall;
		bc.isWideBall = wide;
		bc.runScore = runs;
		return bc;
	}

	[Fact]
	public void ExtrasCountOnePerWideOrNoBallWhateverCameOffIt()
	{
		Innings inn = new Innings();
		inn.deliveries.Add(Ball(false, true));
		inn.deliveries.Add(Ball(true, false, 3));
		inn.deliveries.Add(Ball(false, false, 2));
		BallChar four = Ball(true, false);
		four.reachedBoundary = four.hasBounced = true;
		inn.deliveries.Add(four);
		Assert.Equal(3, inn.evaluateExtras());
		Assert.Equal(3, inn.evaluateExtras());
		Assert.Equal(3, inn.extras);
	}

	[Fact]
	public void TheBallAfterANoBallIsAFreeHit()
	{
		Innings inn = new Innings();
		Vector3 from = new Vector3(0.6f, 2.1f, -10), bounce = new Vector3(0, 0, 3);
		Assert.False(inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25).isFreeHit);
		inn.deliveries.Add(Ball(true, false));
		BallChar next = inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25);
		Assert.True(next.isFreeHit);
		Assert.False(next.isNoBall);
		Assert.Equal(new object[] { from, bounce, BallType.SPIN, 0.2f, 25f }, new object[] { next.balledFrom, next.bouncePosition, next.balltype, next.spinSwingValue, next.speed });
		inn.deliveries.Add(next);
		Assert.False(inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25).isFreeHit);
		inn.deliveries.Add(Ball(false, true));
		Assert.False(inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25).isFreeHit);
	}
}
