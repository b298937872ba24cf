/*
 * Drives the ad-network callbacks of NCAdsEventHandler.instance, either as Play.Run commands built
 * on Send or by calling its handlers directly. It checks the handler's availability flags, its
 * stored ad objects, the reward flag isVideoCompleted and the log text that Run returns. Each test
 * works inside its own Play, opened in a using block, and reads the handler from within it. The
 * networks covered are Audience Network banners, Vungle, AppLovin, AdColony zones, Pokkt cache
 * flags, Unity Ads show results and the Flurry session around an application pause.
 */
using UnityEngine.Advertisements;
using Xunit;

public class AdCallbackTests
{
	/// <summary>
	/// Command prefix for Play.Run; the handler method's name and any arguments are appended after
	/// the trailing space.
	/// </summary>
	const string Send = "send NCAdsEventHandler ";

	[Fact]
	public void NetworkCallbacksShowReportRequestAgainAndReward()
	{
		using (Play play = new Play())
		{
			NCAdsEventHandler h = NCAdsEventHandler.instance;
			// A Facebook banner that loads and then fails must be shown, reported as a success,
			// then reported as failed with AdMob named as the next channel to try.
			string log = play.Run(Send + "AdViewDidLoad_fb", Send + "AdViewDidFailWithError_fb no fill");
			Assert.Contains("[AudienceNetwork] banner fb-banner shown at y 0", log);
			Assert.Contains("[Neocortex] ad success: AdChannelFb AdTypeBanner", log);
			Assert.Contains("[Neocortex] ad failed: AdChannelFb AdTypeBanner at Up; trying AdChannelAdMob", log);
			// Vungle availability follows adPlayableEvent and is cleared again once an ad starts.
			play.Run(Send + "adPlayableEvent true");
			Assert.True(h.IsVungleAdAvailable);
			play.Run(Send + "onAdStartedEvent");
			Assert.False(h.IsVungleAdAvailable);
			// A hidden rewarded AppLovin ad triggers a new load of a rewarded interstitial, and
			// closing the rewarded AdColony zone requests another rewarded ad.
			Assert.Contains("[AppLovin] load rewarded interstitial", play.Run(Send + "onAppLovinEventReceived HIDDENREWARDED"));
			Assert.Contains("[Neocortex] AdColony request (rewarded)", play.Run(Send + "OnClosed ZoneId=zone_rewarded"));
			// A gratification for the rewarded zone is what sets the reward flag.
			play.Run(Send + "AdcolonyGratification zone_rewarded true coins 5");
			Assert.True(h.isVideoCompleted);
			// Once a banner has loaded after the AppLovin timer starts, sixteen seconds of play
			// must pass without any failure line.
			Assert.DoesNotContain("ad failed", play.Run(Send + "startTimerApplovin", Send + "onAppLovinEventReceived LOADEDBANNER", "wait 16"));
			// A pause followed by a resume ends the Flurry session and starts a new one.
			log = play.Run(Send + "OnApplicationPause true", Send + "OnApplicationPause false");
			Assert.Contains("[Flurry] session ended", log);
			Assert.Contains("[Flurry] session started", log);
		}
	}

	/// <summary>
	/// Only the interstitial zone counts as an available ad and is kept in AdcolonyAd; the rewarded
	/// zone is kept only in AdcolonyRewardedAd, and any other zone is kept nowhere.
	/// </summary>
	[Theory]
	[InlineData("zone_interstitial", true, "[Neocortex] AdColony request (non-rewarded)")]
	[InlineData("zone_rewarded", false, "[Neocortex] AdColony request (rewarded)")]
	[InlineData("other_zone", false, null)]
	public void AdColonyAdsAreKeptByZoneAndRequestedAgainWhenClosedOrExpired(string zone, bool interstitial, string request)
	{
		using (Play play = new Play())
		{
			NCAdsEventHandler h = NCAdsEventHandler.instance;
			AdColony.InterstitialAd ad = new AdColony.InterstitialAd { ZoneId = zone };
			h.OnRequestInterstitialSuccess(ad);
			Assert.Equal(interstitial, h.IsAdcolonyAdAvailable);
			Assert.Same(interstitial ? ad : null, h.AdcolonyAd);
			Assert.Same(request != null && !interstitial ? ad : null, h.AdcolonyRewardedAd);
			// Expiring and closing each clear the stored ad and, for a known zone, request
			// another, so two requests of that zone's kind are expected.
			h.OnExpiring(ad);
			h.OnRequestInterstitialSuccess(ad);
			h.OnClosed(ad);
			string log = play.Run("wait 0");
			Assert.False(h.IsAdcolonyAdAvailable);
			Assert.Null(h.AdcolonyAd);
			Assert.Null(h.AdcolonyRewardedAd);
			// Splitting on the expected text counts its occurrences: two requests give three
			// pieces, hence 2; for the unknown zone, any "AdColony request" at all fails the
			// check.
			Assert.Equal(request == null ? 0 : 2, log.Split(request ?? "AdColony request").Length - 1);
		}
	}

	[Fact]
	public void VungleTracksPlayableAndRewardsOnlyACompletedView()
	{
		using (Play play = new Play())
		{
			NCAdsEventHandler h = NCAdsEventHandler.instance;
			// A later adPlayableEvent false withdraws availability, and only a finished view
			// marked IsCompletedView=true sets the reward flag.
			play.Run(Send + "adPlayableEvent true", Send + "adPlayableEvent false");
			Assert.False(h.IsVungleAdAvailable);
			play.Run(Send + "onAdFinishedEvent IsCompletedView=false");
			Assert.False(h.isVideoCompleted);
			play.Run(Send + "onAdFinishedEvent IsCompletedView=true");
			Assert.True(h.isVideoCompleted);
		}
	}

	/// <summary>
	/// flag is the index, in the flags array below, of the one flag expected to be set: 0
	/// interstitial, 1 video, 2 rewarded video, -1 none, as for an interstitial marked rewarded or
	/// a rewarded video not marked so.
	/// </summary>
	[Theory]
	[InlineData("interstitial", false, 0)]
	[InlineData("video", false, 1)]
	[InlineData("rewardedvideo", true, 2)]
	[InlineData("interstitial", true, -1)]
	[InlineData("rewardedvideo", false, -1)]
	public void PokktCacheFlagsFollowScreenNameAndReward(string screen, bool rewarded, int flag)
	{
		using (Play play = new Play())
		{
			NCAdsEventHandler h = NCAdsEventHandler.instance;
			Pokkt.AdConfig ad = new Pokkt.AdConfig { ScreenName = screen, IsRewarded = rewarded };
			h.OnAdCached(ad, 0);
			bool[] flags = { h.IsPokktInterstitialLoaded, h.IsPokktVideoLoaded, h.IsPokktRewardedVideoLoaded };
			// With flag -1 no index matches, so all three flags must be false.
			for (int i = 0; i < 3; i++) Assert.Equal(i == flag, flags[i]);
			// Displaying the ad clears its flag, and a caching failure clears a flag that a fresh
			// cache has set again.
			h.OnAdDisplayed(ad);
			h.OnAdCached(ad, 0);
			h.OnAdCachingFailed(ad, "no fill");
			Assert.False(h.IsPokktInterstitialLoaded || h.IsPokktVideoLoaded || h.IsPokktRewardedVideoLoaded);
		}
	}

	/// <summary>
	/// Only a finished show in rewarded-video mode sets the reward flag.
	/// </summary>
	[Theory]
	[InlineData(true, ShowResult.Finished, true)]
	[InlineData(false, ShowResult.Finished, false)]
	[InlineData(true, ShowResult.Skipped, false)]
	public void UnityAdsRewardsOnlyAFinishedRewardedVideo(bool rewardedVideo, ShowResult result, bool rewarded)
	{
		using (Play play = new Play())
		{
			NCAdsEventHandler h = NCAdsEventHandler.instance;
			h.IsUnityAdsRewardedVideo = rewardedVideo;
			h.HandleShowResult(result);
			Assert.Equal(rewarded, h.isVideoCompleted);
			// The mode stays set only when a rewarded video went unpaid: (true, Finished) clears
			// it, (true, Skipped) keeps it, and false never sets it.
			Assert.Equal(rewardedVideo && !rewarded, h.IsUnityAdsRewardedVideo);
		}
	}

	/// <summary>
	/// Both a whole and a fractional amount are accepted; the logged line has the raw event text
	/// appended right after "info" with no separator.
	/// </summary>
	[Theory]
	[InlineData("REWARDAPPROVEDINFO|10|coins")]
	[InlineData("REWARDAPPROVEDINFO|2.5|gems")]
	public void AppLovinRewardInfoIsRead(string ev)
	{
		using (Play play = new Play())
		{
			string log = play.Run(Send + "onAppLovinEventReceived " + ev);
			Assert.Contains("[NCV4] Applovin Ads Event Reward Approved info" + ev, log);
		}
	}
}
