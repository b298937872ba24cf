/*
 * Checks the main menu's match type buttons: each unlocked type sets the name of
 * MatchMakingData.mmd.mode and opens team selection, while the locked T20 and one-day handlers,
 * reached through a send command, open the store instead.
 */
using Xunit;

public class MatchTypeTests
{
	[Theory]
	[InlineData("QuickMatch", "QuickPlay")]
	[InlineData("T20", "T20")]
	[InlineData("OneDay", "One Day International")]
	public void AMatchTypeSetsTheModeAndOpensTheTeamScreen(string button, string mode)
	{
		using (Play play = new Play())
		{
			play.Run("click " + button);
			Assert.Equal(mode, MatchMakingData.mmd.mode.name);
			Assert.NotNull(Play.Active("TeamSelection"));
			Assert.Null(Play.Active("MainMenu"));
			Assert.Equal(ScreenStates.TeamSelection, ReturnButtonHandeller.rbh.CurrentScreen);
		}
	}

	[Theory]
	[InlineData("onclickT20Locked")]
	[InlineData("onClickOneDayInternationalLocked")]
	public void ALockedMatchTypeOpensTheStoreScreen(string method)
	{
		using (Play play = new Play())
		{
			play.Run("send MainMenu " + method);
			Assert.NotNull(Play.Active("StoreScreen"));
			Assert.Null(Play.Active("MainMenu"));
			Assert.Null(Play.Active("TeamSelection"));
		}
	}
}
