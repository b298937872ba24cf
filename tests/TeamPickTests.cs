/*
 * Tests team selection: the arrows step each side through the sixteen teams, wrapping at both ends
 * and skipping the team the other side holds, and Next stores both picks and opens match settings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TeamPickTests
{
	static string Flag(string name) { return Play.Active(name).GetComponent<GUITexture>().texture.name; }

	[Fact]
	public void NextStoresBothTeamsAndOpensTheMatchSettings()
	{
		using (Play play = new Play())
		{
			// One Up moves your side from WI to SL (1), and the opponent moves from SAF (2) to PAK
			// (3).
			play.Run("click QuickMatch", "click YourTeamUp", "click OpponentTeamUp", "click Next");
			Assert.Equal("SL", MatchMakingData.mmd.yourTeam.name);
			Assert.Equal("PAK", MatchMakingData.mmd.opponentTeam.name);
			Assert.NotNull(Play.Active("MatchSettings"));
			Assert.Null(Play.Active("TeamSelection"));
		}
	}

	// The screen opens on WI (0) against SAF (2) of the sixteen.
	[Theory]
	[InlineData("YourTeamDown", "flag_NL", "flagOpp_SAF")]
	[InlineData("YourTeamDown YourTeamUp", "flag_WI", "flagOpp_SAF")]
	[InlineData("YourTeamUp YourTeamUp", "flag_PAK", "flagOpp_SAF")]
	[InlineData("YourTeamUp YourTeamUp YourTeamDown", "flag_SL", "flagOpp_SAF")]
	[InlineData("OpponentTeamDown OpponentTeamDown", "flag_WI", "flagOpp_NL")]
	[InlineData("OpponentTeamDown OpponentTeamDown OpponentTeamUp", "flag_WI", "flagOpp_SL")]
	public void TheSidesWrapAroundAndNeverMeet(string arrows, string yours, string theirs)
	{
		using (Play play = new Play())
		{
			play.Run("click QuickMatch");
			// Each arrow name in the row becomes one click command, run in order.
			string printed = play.Run(arrows.Split(' ').Select(a => "click " + a).ToArray());
			// No exception may be printed, so wrapping past index 0 or 15 must stay inside the
			// sixteen.
			Assert.DoesNotContain("exception", printed);
			// For example, two Ups go WI, SL, then past the taken SAF to PAK, and two opponent
			// Downs go SL, then past the taken WI to NL.
			Assert.Equal(yours, Flag("YourTeamFlag"));
			Assert.Equal(theirs, Flag("OpponentTeamFlag"));
		}
	}
}
