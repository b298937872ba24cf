/*
 * Checks coin rewards on the gift screen, read from the InGameCoins PlayerPrefs key: a watched
 * video, a first Facebook login, a share and an invite paying per friend picked. Tests that log in
 * end with FB.LogOut in finally, so a failed assert still leaves Facebook logged out for the next
 * test.
 */
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class GiftTests
{
	static int Coins { get { return PlayerPrefs.GetInt("InGameCoins"); } }

	[Fact]
	public void TheGiftScreenPaysForAVideoALoginAShareAndInvites()
	{
		using (Play play = new Play())
		{
			try
			{
				// 20 coins for the video, then 300 for the login, give 320.
				play.Run("click Gift", "click WatchVideo", "wait 1");
				Assert.Equal(20, Coins);
				play.Run("click FBLogin", "wait 0.1");
				Assert.Equal(320, Coins);
				Assert.Equal("YOU HAVE EARNED 300 COINS", GiftManager.instance.notificationText.text);
				Assert.True(GiftManager.instance.RewardNotificationPanel.GetBool("Start"));
				// The reward notification's Start flag is cleared again after three seconds.
				play.Run("wait 3");
				Assert.False(GiftManager.instance.RewardNotificationPanel.GetBool("Start"));
				// The share and an invite of two friends add 56: 6 from the invite at 3 a friend,
				// so 50 from the share.
				Assert.DoesNotContain("AlreadyLoggedIn", play.Run("click FBShare", "friends A B", "click Invite"));
				Assert.Equal(376, Coins);
				// After logging out, the login button is shown instead of the logout button.
				play.Run("click FBLogout", "wait 0.1");
				Assert.NotNull(Play.Active("FBLogin"));
				Assert.Null(Play.Active("FBLogout"));
			}
			finally { FB.LogOut(); }
		}
	}

	[Fact]
	public void OnlyTheFirstFacebookLoginPays()
	{
		using (Play play = new Play())
		{
			try
			{
				// The second login after logging out pays nothing, so the total stays at 300.
				play.Run("click Gift", "click FBLogin", "wait 0.1", "click FBLogout", "click FBLogin", "wait 0.1");
				Assert.Equal(300, Coins);
			}
			finally { FB.LogOut(); }
		}
	}

	/// <summary>
	/// Twelve friends pay 30, not 36, so at most ten friends count; picking none pays nothing.
	/// </summary>
	[Theory]
	[InlineData("friends A B C", 9)]
	[InlineData("friends F1 F2 F3 F4 F5 F6 F7 F8 F9 F10 F11 F12", 30)]
	[InlineData("friends", 0)]
	public void AnInvitePaysThreeAFriendUpToTheDialogsLimit(string picked, int coins)
	{
		using (Play play = new Play())
		{
			play.Run("click Gift", picked, "click Invite");
			Assert.Equal(coins, Coins);
		}
	}

	[Theory]
	[InlineData("{\"posted\":false}", null)]
	[InlineData("{\"cancelled\":true}", null)]
	[InlineData("{}", "Share failed")]
	public void AShareThatWasNotPostedPaysNothing(string raw, string error)
	{
		using (Play play = new Play())
		{
			// The share callback gets a result that was not posted, was cancelled, or carries an
			// error; none of them pays.
			FacebookManager.FBInstance.SendMessage("shareCallBack", new Result(raw) { Error = error, Cancelled = raw.Contains("cancelled") });
			Assert.Equal(0, Coins);
		}
	}
}
