/*
 * Checks the escape key through Play: on the main menu it opens the quit dialog, whose answers are
 * logged and whose Yes quits; from a screen reached from the menu it returns to the menu; during a
 * match it changes nothing. At sets up each starting point from a '|'-separated command string.
 */
using UnityEngine;
using Xunit;

public class BackKeyTests
{
	/// <summary>
	/// Runs the commands on a new Play and hands it back undisposed; callers wrap it in using.
	/// </summary>
	static Play At(string commands)
	{
		Play play = new Play();
		play.Run(commands.Split('|'));
		return play;
	}

	/// <summary>
	/// A quick match with default settings, taken through the toss into play; after one second the
	/// target sheet is up.
	/// </summary>
	const string ToMatch = "click QuickMatch|click Next|click GoToToss|click Play|wait 1";

	// example/onematch.txt: a one-over chase won on the third ball.
	const string MatchOver = "click QuickMatch|click Next|click OversLeft|click OversLeft|click OversLeft|click OversLeft|click OversLeft|click GoToToss|click Play|wait 1"
		+ "|click CloseTarget|click Next|wait 3.08|swipe 0|click Ready|wait 2.76|click Straight|wait 5.90|click Ready|wait 2.76|click CoverDrive|wait 4.76"
		+ "|click Ready|wait 2.76|click Pull|wait 5";

	[Fact]
	public void OnTheMenuItOpensAndClosesTheQuitDialogAndYesQuits()
	{
		using (Play play = new Play())
		{
			play.Run("key escape");
			Assert.NotNull(Play.Active("QuitDialog"));
			// Home dismisses the dialog and is logged as a No answer.
			string printed = play.Run("key home");
			Assert.Null(Play.Active("QuitDialog"));
			Assert.Contains("[Flurry] event OnExitDialog: No", printed);
			play.Run("key escape", "click Yes");
			Assert.True(EngineHost.HasQuit);
		}
	}

	/// <summary>
	/// Back returns to the menu from each of these screens, including the result window after a
	/// finished match, and leaves no quit dialog open.
	/// </summary>
	[Theory]
	[InlineData("click Settings", "SettingsScreen")]
	[InlineData("click QuickMatch", "TeamSelection")]
	[InlineData("send MainMenu onclickT20Locked", "StoreScreen")]
	[InlineData(MatchOver, "ResultWindow")]
	public void ItGoesBackToTheMenu(string commands, string screen)
	{
		using (Play play = At(commands))
		{
			Assert.NotNull(Play.Active(screen));
			play.Run("key escape", "wait 0.1");
			Assert.Null(Play.Active(screen));
			Assert.NotNull(Play.Active("QuickMatch"));
			Assert.Null(Play.Active("QuitDialog"));
			Assert.Equal(ScreenStates.Menu, ReturnButtonHandeller.rbh.CurrentScreen);
		}
	}

	[Fact]
	public void InAMatchItDoesNothing()
	{
		using (Play play = At(ToMatch))
		{
			play.Run("key escape", "wait 0.1");
			Assert.NotNull(Play.Active("TargetSheet"));
			Assert.Null(Play.Active("Menu"));
			// NOPROCESSING is the screen state during a match, in which back is ignored.
			Assert.Equal(ScreenStates.NOPROCESSING, ReturnButtonHandeller.rbh.CurrentScreen);
			Assert.False(EngineHost.HasQuit);
		}
	}
}
