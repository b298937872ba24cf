/*
 * Steps the quick match's settings screen with its arrow buttons and checks that each value is
 * stored in MatchMakingData.mmd and shown on its label. Overs and difficulty stop at their ends,
 * the mode arrows toggle, and one of four stadium objects is active at a time.
 */
using System.Linq;
using Xunit;

public class MatchSettingsTests
{
	/// <summary>
	/// Throws if the named object is not active, which fails the test.
	/// </summary>
	static string Text(string name) { return Play.Active(name).GetComponent<UILabel>().text; }

	// A quick match's settings screen: 6 overs, Medium, batting only.
	static Play Settings()
	{
		Play play = new Play();
		play.Run("click QuickMatch", "click Next");
		return play;
	}

	[Fact]
	public void EachSettingStepsAndIsKeptInMatchMakingData()
	{
		using (Play play = Settings())
		{
			// One step each from the defaults: 6 overs become 5, Medium becomes Hard, and batting
			// only becomes complete.
			play.Run("click OversLeft", "click DifficultyRight", "click ModeRight");
			Assert.Equal(5, MatchMakingData.mmd.noOfOvers);
			Assert.Equal("5", Text("Overs"));
			Assert.Equal("Hard", MatchMakingData.mmd.difficultyMode.modeName);
			Assert.Equal("Hard", Text("Difficulty"));
			Assert.False(MatchMakingData.mmd.mode.isBattingOnly);
			Assert.Equal("Complete", Text("Mode"));
		}
	}

	// Each step: L or R (the panel's left or right arrow), then what must be chosen.
	[Theory]
	[InlineData("Overs", "6 R7 R8 R8 L7 L6 L5 L4 L3 L2 L1 L1 R2")]
	[InlineData("Difficulty", "Medium RHard RHard LMedium LEasy LEasy RMedium")]
	public void OversAndDifficultyStepAndStopAtTheirEnds(string panel, string steps)
	{
		using (Play play = Settings())
		{
			// A step without an arrow only checks the starting value; in the overs path, "R8 R8"
			// shows that 8 is the top and "L1 L1" that 1 is the bottom.
			foreach (string step in steps.Split(' '))
			{
				if (step[0] == 'L' || step[0] == 'R') play.Run("click " + panel + (step[0] == 'L' ? "Left" : "Right"));
				string chosen = panel == "Overs" ? MatchMakingData.mmd.noOfOvers.ToString() : MatchMakingData.mmd.difficultyMode.modeName;
				// TrimStart is enough to get the expected value because no value starts with L or
				// R.
				Assert.Equal(step.TrimStart('L', 'R'), chosen);
				Assert.Equal(chosen, Text(panel));
			}
		}
	}

	[Theory]
	[InlineData("ModeLeft")]
	[InlineData("ModeRight")]
	public void EitherModeArrowTogglesBattingOnlyAndComplete(string arrow)
	{
		using (Play play = Settings())
		{
			// Both arrows flip the same flag, so two clicks of one arrow go back to batting only.
			play.Run("click " + arrow);
			Assert.False(MatchMakingData.mmd.mode.isBattingOnly);
			Assert.Equal("Complete", Text("Mode"));
			play.Run("click " + arrow);
			Assert.True(MatchMakingData.mmd.mode.isBattingOnly);
			Assert.Equal("Batting Only", Text("Mode"));
		}
	}

	[Fact]
	public void OneOfFourStadiumsShowsAndTheArrowsStopAt1And4()
	{
		using (Play play = Settings())
		{
			foreach (string step in "1 R2 R3 R4 R4 L3 L2 L1 L1 R2".Split(' '))
			{
				// Stadium steps without an arrow are a single digit, so a longer step carries an
				// arrow.
				if (step.Length > 1) play.Run("click Stadium" + (step[0] == 'L' ? "Left" : "Right"));
				// Joining the names of the active stadium objects must give just the expected one,
				// which fails when none or two are active.
				Assert.Equal("Stadium" + step.TrimStart('L', 'R'), string.Join(" ", new[] { "Stadium1", "Stadium2", "Stadium3", "Stadium4" }.Where(n => Play.Active(n) != null)));
			}
		}
	}
}
