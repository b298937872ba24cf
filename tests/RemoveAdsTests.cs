/*
 * Checks that an unpaid ad-removal purchase keeps the NoAds button, while a paid one stores the
 * removeads flag and hides the button, even after a restart.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class RemoveAdsTests
{
	[Fact]
	public void AnUnpaidPurchaseKeepsTheButtonAndAPaidOneRemovesItForGood()
	{
		using (Play play = new Play())
		{
			Assert.Contains("[GoogleIAB] purchase com.nordaro.cricketplay.removead: unpaid", play.Run("click NoAds", "wait 0.1"));
			Assert.NotNull(Play.Active("NoAds"));
			try
			{
				// The paid answer is set on the type, so the finally resets it for later tests.
				GoogleIAB.TestAnswersPaid(true);
				play.Run("click NoAds", "wait 0.1");
			}
			finally { GoogleIAB.TestAnswersPaid(false); }
			Assert.Equal("true", PlayerPrefs.GetString("removeads"));
			Assert.Null(Play.Active("NoAds"));
			play.Restart();
			Assert.Null(Play.Active("NoAds"));
		}
	}
}
