/*
 * Exercises the store: buying shot packs with the InGameCoins balance, switching between the shot
 * and coin tabs, and leaving by Back or escape, both of which return to the menu with QuickMatch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests
{
	static int Coins { get { return PlayerPrefs.GetInt("InGameCoins"); } }

	[Fact]
	public void TheShopSellsAPackSwitchesTabsAndGoesBackToTheMenu()
	{
		using (Play play = new Play())
		{
			// 60 coins minus the scoop pack's price of 25 leaves the 35 checked below, both in
			// PlayerPrefs and on the coins label.
			PlayerPrefs.SetInt("InGameCoins", 60);
			play.Run("click Store", "click BuyScoop", "click Cross");
			Assert.Equal(35, Coins);
			Assert.Equal(5, PlayerPrefs.GetInt("ScoopShot"));
			Assert.Equal("35", Play.Active("CoinsText").GetComponent<Text>().text);
			play.Run("click CoinsTab");
			Assert.NotNull(Play.Active("CoinPanel"));
			Assert.Null(Play.Active("ShotPanel"));
			play.Run("click ShotsTab");
			Assert.NotNull(Play.Active("ShotPanel"));
			Assert.Null(Play.Active("CoinPanel"));
			play.Run("click Back", "wait 0.1");
			Assert.NotNull(Play.Active("QuickMatch"));
			play.Run("click Store", "key escape", "wait 0.1");
			Assert.NotNull(Play.Active("QuickMatch"));
		}
	}

	[Theory]
	[InlineData("BuyHeli", 50, 5, "HelicopterShot")]
	[InlineData("BuyScoop", 25, 5, "ScoopShot")]
	[InlineData("BuyUpper", 50, 5, "UppercutShot")]
	[InlineData("BuyPower", 100, 5, "PowerShot")]
	[InlineData("BuyAll", 90, 2, "PowerShot", "UppercutShot", "ScoopShot", "HelicopterShot")]
	public void APackCostsItsPriceAndTooFewCoinsLeadToTheCoinsTab(string pack, int price, int added, params string[] shots)
	{
		using (Play play = new Play())
		{
			// Each row starts with exactly the pack's price, so the first purchase leaves 0 coins
			// and the second click on the same pack takes the not-enough-coins path.
			PlayerPrefs.SetInt("InGameCoins", price);
			play.Run("click Store", "click " + pack, "click Cross", "click " + pack);
			Assert.Equal(0, Coins);
			foreach (string shot in shots) Assert.Equal(added, PlayerPrefs.GetInt(shot));
			Assert.Equal("SORRY YOU DON'T HAVE ENOUGH COINS", Play.Active("NotificationText").GetComponent<Text>().text);
			Assert.NotNull(Play.Active("ShotPanel"));
			// Closing the shortage notice switches to the coin panel, where the player can get
			// more coins.
			play.Run("click Cross", "wait 0.1");
			Assert.NotNull(Play.Active("CoinPanel"));
			Assert.Null(Play.Active("ShotPanel"));
		}
	}
}
