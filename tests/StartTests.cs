using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameReadsItsDataAndOpensTheMainMenu()
	{
		using (Play play = new Play())
		{
			Assert.Contains("MusicPlayer playing MenuBg", play.Log);
			Assert.Contains("[Neocortex] onMainMenu placement Up", play.Log);
			Assert.Contains("[appICE] event OnMainMenu", play.Log);
			Assert.NotNull(Play.Active("QuickMatch"));
			Assert.Equal(16, AllTeamData.atd.allTeams.Length);
		}
	}
}
