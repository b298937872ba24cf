/*
 * Walks the settings toggles, checking each PlayerPrefs key and icon, then starts a match with
 * sound left off and checks the audio lines that are printed.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// Reads the UISprite name of an active object; an inactive object gives a null from Active and
	/// so throws here.
	/// </summary>
	static string Sprite(string name) { return Play.Active(name).GetComponent<UISprite>().spriteName; }

	[Fact]
	public void SoundVibrationAndBattingControlsToggleAndAreKept()
	{
		using (Play play = new Play())
		{
			string printed = play.Run("click Settings", "click Sound");
			Assert.Contains("MusicPlayer stopped MenuBg", printed);
			Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
			Assert.Equal("sound_off", Play.Active("Sound").GetComponent<GUITexture>().texture.name);

			// Vibration starts on, so the first click turns it off silently and only the second
			// click, turning it back on, vibrates.
			printed = play.Run("click Vibration");
			Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
			Assert.DoesNotContain("Handheld.Vibrate", printed);
			printed = play.Run("click Vibration");
			Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
			Assert.Contains("Handheld.Vibrate", printed);

			// Swipe and Touch exclude each other: choosing either one sets the Swipe key to 1 or 0
			// and flips both sprites.
			play.Run("click Swipe");
			Assert.Equal(1, PlayerPrefs.GetInt("Swipe"));
			Assert.Equal("swipe_on touch_off", Sprite("Swipe") + " " + Sprite("Touch"));
			play.Run("click Touch");
			Assert.Equal(0, PlayerPrefs.GetInt("Swipe"));
			Assert.Equal("swipe_off touch_on", Sprite("Swipe") + " " + Sprite("Touch"));

			// Sound was switched off above, so the walk-in effect is still logged by the effects
			// player but no audio play line appears.
			printed = play.Run("click BackSetting", "click QuickMatch", "click Next", "click GoToToss", "click Play", "wait 1", "click CloseTarget", "click Next");
			Assert.Contains("sfxPlayer PLAYED >>>>> FirstWalkin", printed);
			Assert.DoesNotContain("Audio: play", printed);
		}
	}
}
