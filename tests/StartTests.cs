/*
 * Checks the state just after start: 176 players and 16 teams parsed without error, the main menu
 * active and current, and the menu music and start-up events printed.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameReadsItsDataAndOpensTheMainMenu()
	{
		using (Play play = new Play())
		{
			Assert.Equal(176, jsonCalls.instance.pObj.results.Count);
			Assert.Equal(16, jsonCalls.instance.tObj.results.Count);
			Assert.False(jsonCalls.instance.wwwerror);
			Assert.NotNull(Play.Active("MainMenu"));
			Assert.Null(Play.Active("SettingsScreen"));
			Assert.Equal(ScreenStates.Menu, ReturnButtonHandeller.rbh.CurrentScreen);
			Assert.Contains("MusicPlayer playing MenuBg", play.Log);
			Assert.Contains("[Neocortex] onMainMenu placement Up", play.Log);
			Assert.Contains("[appICE] event OnMainMenu", play.Log);
		}
	}
}
