// Stand-in for the ad-mediation plug-in (NeocortexData): placements are logged and served by the
// audience-network stand-in, whose loads reach the scene's "NCAdsEventHandler" object; rewarded videos
// play through Unity Ads and finish; the other networks only log.
using UnityEngine;
using UnityEngine.Advertisements;

namespace NeocortexData
{
	public class Neocortex
	{
		public enum AdPlacement { Up, Middle, Banner, HORIZONTAL, MainMenu }

		public static Neocortex mInstance;
		public static AdPlacement requestedAdPosition = AdPlacement.Up;
		public static string flurryID = "local-flurry-id";

		public bool isInternetAvailable = true;
		public string fb_banner_position = "Top";
		public AudienceNetwork.AdView fbAdview;
		public AudienceNetwork.InterstitialAd fbInterstitialview;
		public GoogleMobileAds.Api.FullScreenAd admobFullView = new GoogleMobileAds.Api.FullScreenAd("admob-full");

		public static Neocortex getInstance()
		{
			if (mInstance == null) mInstance = new Neocortex();
			return mInstance;
		}

		public static void onMainMenuG(AdPlacement placement) { Banner("onMainMenu", placement); }

		public static void onCustomEventG(string eventName, AdPlacement placement) { Banner("onCustomEvent " + eventName, placement); }

		public static void onPlayingG(AdPlacement placement)
		{
			requestedAdPosition = placement;
			Debug.Log("[Neocortex] onPlaying placement " + placement);
		}

		public static void onGameoverG(AdPlacement placement)
		{
			Neocortex n = getInstance();
			requestedAdPosition = placement;
			Debug.Log("[Neocortex] onGameover placement " + placement + ": fb interstitial");
			n.fbInterstitialview = new AudienceNetwork.InterstitialAd("fb-interstitial");
			n.fbInterstitialview.InterstitialAdDidLoad = () => Send("InterstitialAdDidLoad_fb", null);
			n.fbInterstitialview.LoadAd();
		}

		static void Banner(string what, AdPlacement placement)
		{
			Neocortex n = getInstance();
			requestedAdPosition = placement;
			n.fb_banner_position = placement == AdPlacement.Up ? "Top" : "Bottom";
			Debug.Log("[Neocortex] " + what + " placement " + placement + ": fb banner");
			if (n.fbAdview != null) n.fbAdview.Dispose();
			n.fbAdview = new AudienceNetwork.AdView("fb-banner");
			n.fbAdview.AdViewDidLoad = () => Send("AdViewDidLoad_fb", null);
			n.fbAdview.LoadAd();
		}

		public static void showMoreAppsG() { Debug.Log("[Neocortex] showMoreApps"); }

		public static void ShowRewardedVideo()
		{
			Debug.Log("[Neocortex] ShowRewardedVideo: Unity Ads");
			GameObject handler = GameObject.Find("NCAdsEventHandler");
			if (handler == null) {
				Debug.Log("[Neocortex] no NCAdsEventHandler in the scene");
				return;
			}
			Component c = handler.GetComponent("NCAdsEventHandler");
			c.GetType().GetField("IsUnityAdsRewardedVideo").SetValue(c, true);
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => handler.SendMessage("HandleShowResult", result) });
		}

		static void Send(string method, object arg)
		{
			GameObject handler = GameObject.Find("NCAdsEventHandler");
			if (handler != null) handler.SendMessage(method, arg);
			else Debug.Log("[Neocortex] no NCAdsEventHandler for " + method);
		}

		public void HandleAdSuccess(NeocortexFallBack.AdChannelEnum channel, NeocortexFallBack.AdTypeEnum type)
		{
			Debug.Log("[Neocortex] ad success: " + channel + " " + type);
			// An AppLovin banner that loads ends the handler's 15-second wait for it.
			if (channel != NeocortexFallBack.AdChannelEnum.AdChannelAppLovin || type != NeocortexFallBack.AdTypeEnum.AdTypeBanner) return;
			GameObject handler = GameObject.Find("NCAdsEventHandler");
			if (handler != null) ((MonoBehaviour)handler.GetComponent("NCAdsEventHandler")).StopCoroutine("ApplovinTimer");
		}

		public void HandleAdFailedFallBack(NeocortexFallBack.AdChannelEnum channel, NeocortexFallBack.AdTypeEnum type, AdPlacement position)
		{
			NeocortexFallBack.AdChannelEnum next = channel == NeocortexFallBack.AdChannelEnum.AdChannelUnityAds ? NeocortexFallBack.AdChannelEnum.AdChannelFb : channel + 1;
			Debug.Log("[Neocortex] ad failed: " + channel + " " + type + " at " + position + "; trying " + next);
		}

		public void RequestAdcolonyAd_NonRewarded() { Debug.Log("[Neocortex] AdColony request (non-rewarded)"); }
		public void RequestAdcolonyAd_Rewarded() { Debug.Log("[Neocortex] AdColony request (rewarded)"); }
		public void CachePokktInterstitialAd() { Debug.Log("[Neocortex] Pokkt cache interstitial"); }
		public void CachePokktVideoAd() { Debug.Log("[Neocortex] Pokkt cache video"); }
		public void CachePokktRewardedVideoAd() { Debug.Log("[Neocortex] Pokkt cache rewarded video"); }
	}

	public class NeocortexFallBack
	{
		public enum AdChannelEnum { AdChannelFb, AdChannelAdMob, AdChannelAppLovin, AdChannelChartboost, AdChannelAdColony, AdChannelVungle, AdChannelPokkt, AdChannelUnityAds }
		public enum AdTypeEnum { AdTypeBanner, AdTypeFull }
	}
}
