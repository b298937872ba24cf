/*
 * Checks two Innings rules on hand-built deliveries: evaluateExtras counts one extra per wide or
 * no ball and stores it in extras, and getNextBall makes the ball after a no ball a free hit.
 */
using UnityEngine;
using Xunit;

public class InningsTests
{
	[Fact]
	public void ExtrasCountOnePerWideOrNoBallWhateverCameOffIt()
	{
		Innings inn = new Innings();
		inn.deliveries.Add(Play.Ball(0, wide: true));
		inn.deliveries.Add(Play.Ball(3, noBall: true));
		inn.deliveries.Add(Play.Ball(2));
		BallChar four = Play.Ball(0, noBall: true);
		four.reachedBoundary = four.hasBounced = true;
		inn.deliveries.Add(four);
		// A wide, a no ball run for 3, a plain ball and a no ball hit for four give 3 extras: one
		// each for the wide and both no balls, none for the runs. The second call returns the same
		// 3, so it recounts rather than adds.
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
		inn.deliveries.Add(Play.Ball(0, noBall: true));
		BallChar next = inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25);
		Assert.True(next.isFreeHit);
		Assert.False(next.isNoBall);
		// 25f rather than 25, because the boxed values are compared with Equals and a boxed int
		// never equals a boxed float.
		Assert.Equal(new object[] { from, bounce, BallType.SPIN, 0.2f, 25f }, new object[] { next.balledFrom, next.bouncePosition, next.balltype, next.spinSwingValue, next.speed });
		inn.deliveries.Add(next);
		// Neither the free hit itself nor a wide after it makes the next ball a free hit.
		Assert.False(inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25).isFreeHit);
		inn.deliveries.Add(Play.Ball(0, wide: true));
		Assert.False(inn.getNextBall(from, bounce, BallType.SPIN, 0.2f, 25).isFreeHit);
	}
}
