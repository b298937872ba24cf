// Stand-ins for the ad networks' SDKs (Google Mobile Ads, AdColony, Audience Network, AppLovin, Chartboost,
// Vungle, Pokkt): the members the game calls; loads of the audience network succeed at once, the rest log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	// AdMob's full-screen ad; not named InterstitialAd, which would clash with AdColony's under one file's usings.
	public class FullScreenAd
	{
		readonly string adUnitId;
		public FullScreenAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { Debug.Log("[AdMob] loading full-screen ad " + adUnitId); }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}

namespace AdColony
{
	public class InterstitialAd
	{
		public string ZoneId;
		public bool Expired;
	}

	public class Zone { }
}

namespace AudienceNetwork
{
	public class AdView
	{
		readonly string placementId;
		public Action AdViewDidLoad;
		public AdView(string placementId) { this.placementId = placementId; }
		/// <summary>
		/// Calls AdViewDidLoad before returning and never fails, unlike the Audience Network SDK,
		/// whose load finishes later over the network and can fail.
		/// </summary>
		public void LoadAd()
		{
			Debug.Log("[AudienceNetwork] banner " + placementId + " loaded");
			if (AdViewDidLoad != null) AdViewDidLoad();
		}
		public bool Show(double y)
		{
			Debug.Log("[AudienceNetwork] banner " + placementId + " shown at y " + y);
			return true;
		}
		public void Dispose() { Debug.Log("[AudienceNetwork] banner " + placementId + " removed"); }
	}

	public class InterstitialAd
	{
		readonly string placementId;
		public Action InterstitialAdDidLoad;
		public InterstitialAd(string placementId) { this.placementId = placementId; }
		/// <summary>
		/// As with the banner, the load completes at once and never fails, unlike the SDK's network
		/// load.
		/// </summary>
		public void LoadAd()
		{
			Debug.Log("[AudienceNetwork] interstitial " + placementId + " loaded");
			if (InterstitialAdDidLoad != null) InterstitialAdDidLoad();
		}
		public bool Show()
		{
			Debug.Log("[AudienceNetwork] interstitial " + placementId + " shown");
			return true;
		}
	}
}

namespace AudienceNetwork.Utility
{
	public static class AdUtility
	{
		public static double convert(double pixels) { return pixels; }
	}
}

public static class AppLovin
{
	public static void PreloadInterstitial() { Debug.Log("[AppLovin] preload interstitial"); }
	public static void LoadRewardedInterstitial() { Debug.Log("[AppLovin] load rewarded interstitial"); }
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public enum CBImpressionError { }

	public static class Chartboost
	{
		/// <summary>
		/// Only logs, whereas the Chartboost SDK downloads and caches an ad for that location.
		/// </summary>
		public static void cacheInterstitial(CBLocation location) { Debug.Log("[Chartboost] cache interstitial at " + location); }
		public static void cacheMoreApps(CBLocation location) { Debug.Log("[Chartboost] cache more apps at " + location); }
	}
}

public static class Vungle
{
	public static void onPause() { Debug.Log("[Vungle] pause"); }
	public static void onResume() { Debug.Log("[Vungle] resume"); }
}

public class AdFinishedEventArgs : EventArgs
{
	public bool IsCompletedView { get; set; }
}

namespace Pokkt
{
	public class AdConfig
	{
		public int AdFormat;
		public bool IsRewarded;
		public string ScreenName;
	}

	public static class PokktManager
	{
		public static void StartSession() { Debug.Log("[Pokkt] session started"); }
		public static void EndSession() { Debug.Log("[Pokkt] session ended"); }
	}
}
