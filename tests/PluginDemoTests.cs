/*
 * Drives the plugin demo scene through its buttons, one simulated plugin message and the escape
 * key. It checks the printed log lines, the auto-cache label and the quit flag, all within one
 * Play instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PluginDemoTests
{
	[Fact]
	public void TheDemoScreensButtonsDoWhatTheySayAndTheBackKeyQuits()
	{
		using (Play play = new Play())
		{
			// The commands run in order, and the log returned covers all of them. The final send
			// delivers an availability change of true, and that is where the ad-ready line is
			// expected to come from.
			string log = play.Run("scene PluginDemo", "gui Refresh Access Token", "gui Log FB App Event", "gui Get App Link",
				"gui Fetch Deferred App Link", "gui Call Pay", "gui http://itween.pixelplacement.com", "click Banner", "click Full",
				"send AdColonyAds OnAvailabilityChange true YOUR_ADCOLONY_ZONE_ID");
			Assert.Contains("[FB log] Error: none, Cancelled: False, RawResult: {\"access_token\":\"local-token\"}", log);
			Assert.Contains("[FB] AppEvent fb_mobile_achievement_unlocked {fb_description=Clicked 'Log AppEvent' button}", log);
			Assert.Contains("RawResult: {\"url\":\"\",\"ref\":\"\"}", log);
			Assert.Contains("RawResult: {\"url\":\"\"}", log);
			Assert.Contains("[FB log] Error: Payment not completed", log);
			Assert.Contains("OpenURL: http://itween.pixelplacement.com", log);
			Assert.Contains("[AudienceNetwork] interstitial fb-interstitial shown", log);
			Assert.Contains("[AudienceNetwork] banner fb-banner shown at y 430", log);
			Assert.Contains("Ad is ready to show", log);
			Assert.Equal("Auto Cache: DISABLED", Play.Active("AutoCacheStatus").GetComponent<Text>().text);
			// The quit flag is checked as false first, so the later true can only come from the
			// escape key.
			Assert.False(EngineHost.HasQuit);
			play.Run("key escape");
			Assert.True(EngineHost.HasQuit);
		}
	}
}
