/*
 * Covers the toss screen. Choosing bat or bowl sets who bats first and starts the match scene. The
 * overs arrows step through the values the chosen mode allows, checked after each step against
 * both the stored overs and the on-screen label.
 */
using Xunit;

public class TossTests
{
	[Theory]
	[InlineData("Batting", "PlayBatting", true, "Match: West Indies bat first against South Africa, 2 overs")]
	[InlineData("Bowling", "PlayBowling", false, "Match: South Africa bat first against West Indies, 2 overs")]
	public void TheTossRecordsWhoBatsAndTheMatchStarts(string choice, string play, bool userBats, string match)
	{
		using (Play game = new Play())
		{
			// ModeRight changes the match mode before the toss; the OversRight click that follows
			// raises 1 to the 2 overs named in the printed match line.
			game.Run("click QuickMatch", "click Next", "click ModeRight", "click GoToToss");
			Assert.NotNull(Play.Active("TossScreen"));
			Assert.Null(Play.Active("MatchSettings"));
			string printed = game.Run("click OversRight", "click " + choice, "click " + play, "wait 0.5");
			Assert.Equal(userBats, MatchMakingData.mmd.userBatsFirst);
			Assert.Contains(match, printed);
			Assert.NotNull(Play.Active("GameStateManager"));
			Assert.Null(Play.Active("Menu"));
		}
	}

	// Complete: the mode's first overs, whatever the panel says; batting only: the panel's overs, and bowling is picked.
	// Each step: L or R (the toss screen's arrows), then the overs chosen.
	[Theory]
	[InlineData("QuickMatch", "click ModeRight", true, "1 L1 R2 R3 R4 R5 R6 R7 R8 R8 L7")]
	[InlineData("T20", "wait 0", false, "15 L10 L5 L3 L3 R5 R10 R15 R20 R20 L15")]
	public void TheTossOversStepWithinTheModesAllowedOvers(string mode, string setting, bool userBats, string steps)
	{
		using (Play play = new Play())
		{
			// The T20 row starts at the panel's 15 and stops at 3 and at 20, the ends of its 3, 5,
			// 10, 15, 20 list. The complete-mode row stays within 1 to 8.
			play.Run("click " + mode, "click Next", "click OversLeft", setting, "click GoToToss", "wait 0.1");
			Assert.Equal(userBats, MatchMakingData.mmd.userBatsFirst);
			foreach (string step in steps.Split(' '))
			{
				// A step with no arrow letter only checks the starting value.
				if (step[0] == 'L' || step[0] == 'R') play.Run("click Overs" + (step[0] == 'L' ? "Left" : "Right"));
				Assert.Equal(step.TrimStart('L', 'R'), MatchMakingData.mmd.noOfOvers.ToString());
				// The label must match TossScene's selectedOvers, and the stored noOfOvers must
				// match the step, so the two values agree at every step.
				Assert.Equal(TossScene.ts.selectedOvers.ToString(), Play.Active("TossOvers").GetComponent<UILabel>().text);
			}
		}
	}
}
