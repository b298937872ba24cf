/*
 * Rewrites the player and team JSON files in the build's Resources folder, starts the game on them
 * and checks the teams it loads. Every run also renames one player, so a test can tell data read
 * from the files from the built-in teams, which keep the original short name.
 */
using System;
using System.IO;
using Xunit;

public class TeamDataTests
{
	const string Marker = "\"shortname\":\"D Smith\"", Marked = "\"shortname\":\"Data Smith\"";

	// Starts the game on data files edited by the given pairs (text, its replacement), then restores them.
	static Team[] TeamsFrom(params string[] edits)
	{
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
		string[] files = { Path.Combine(dir, "PlayerData.json"), Path.Combine(dir, "Team.json") };
		string[] kept = { File.ReadAllText(files[0]), File.ReadAllText(files[1]) };
		try
		{
			// Every edit pair is applied to both files, so a pair only has to match text in one of
			// them.
			for (int f = 0; f < 2; f++)
			{
				string text = kept[f];
				for (int i = 0; i < edits.Length; i += 2) text = text.Replace(edits[i], edits[i + 1]);
				File.WriteAllText(files[f], text);
			}
			// The game is disposed before the finally restores the files; the returned array is
			// the one the static instance held while the game ran.
			using (new Play()) return AllTeamData.atd.allTeams;
		}
		finally
		{
			File.WriteAllText(files[0], kept[0]);
			File.WriteAllText(files[1], kept[1]);
		}
	}

	[Fact]
	public void TheTeamsComeFromTheDataFiles()
	{
		Team[] teams = TeamsFrom(Marker, Marked, "\"West Indies\"", "\"Data Indies\"");
		Assert.Equal(16, teams.Length);
		Assert.Equal("Data Indies", teams[0].fullName);
		Assert.Equal("Data Smith", teams[0].players[0].name);
	}

	[Theory]
	[InlineData("\"wi_11\"]", "\"wi_99\"]")]
	[InlineData(",\"wi_11\"]", "]")]
	[InlineData("\"keyname\":\"wi_2\"", "\"keyname\":\"wi_1\"")]
	[InlineData("\"nl_11\"]}", "\"nl_11\"]},{\"name\":\"Extra\",\"shortname\":\"EX\",\"players\":[\"nl_1\",\"nl_2\",\"nl_3\",\"nl_4\",\"nl_5\",\"nl_6\",\"nl_7\",\"nl_8\",\"nl_9\",\"nl_10\",\"nl_11\"]}")]
	public void ADataFileThatBreaksTheRulesGivesTheBuiltInSixteen(string text, string replacement)
	{
		// Each row breaks one rule: an unknown player key, ten players in a team, a duplicate key,
		// or a seventeenth team. Each break must set the error flag and give the built-in teams
		// with eleven players.
		Team[] teams = TeamsFrom(Marker, Marked, text, replacement);
		Assert.True(jsonCalls.instance.wwwerror);
		Assert.Equal(16, teams.Length);
		Assert.Equal("D Smith", teams[0].players[0].name);
		Assert.Equal(11, teams[0].players.Length);
		Assert.Equal("Netherlands", teams[15].fullName);
	}
}
