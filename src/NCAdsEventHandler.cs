/*
 * Receives callbacks from several ad networks (Facebook, AppLovin, AdMob, Vungle, Chartboost,
 * AdColony, Pokkt and Unity Ads) and turns them into ad state for the game. A single persistent
 * instance is published through the static instance field, and it reaches the Neocortex singleton
 * through _mInstance or Neocortex.mInstance. Banner and full-screen load results are passed to
 * Neocortex as either HandleAdSuccess or HandleAdFailedFallBack. Ads are reloaded after they close
 * or expire. Per-network readiness is kept in public bool flags, and a finished rewarded view from
 * any network sets isVideoCompleted.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using AdColony;
using System.Collections.Generic;
using NeocortexData;

public class NCAdsEventHandler : MonoBehaviour {

	//Pokkt
	public bool isPokktInitialised = false;
	/// <summary>
	/// Only read by the cache log in OnAdCached.
	/// </summary>
	public int _currentAdFormatPokkt;
	public string _currentScreenNamePokkt;
	//Adcolony
	public InterstitialAd AdcolonyAd;
	/// <summary>
	/// Holds the loaded ad for the v4vcId zone, while AdcolonyAd holds the zoneid ad. Only the
	/// zoneid ad is tracked by IsAdcolonyAdAvailable.
	/// </summary>
	public InterstitialAd AdcolonyRewardedAd;
	public string zoneid;
	public string v4vcId;
	public bool IsVungleAdAvailable = false;
	public bool IsAdcolonyAdAvailable = false;
	public static NCAdsEventHandler instance;
	public static Neocortex _mInstance;
	public bool IsPokktInterstitialLoaded = false;
	public bool IsPokktVideoLoaded = false;
	public bool IsPokktRewardedVideoLoaded = false;
	public bool IsUnityAdsRewardedVideo = false;
	/// <summary>
	/// Set by Vungle, AdColony, Pokkt and Unity Ads reward callbacks. Every write to it in this
	/// class sets it to true.
	/// </summary>
	public bool isVideoCompleted = false;
	void Awake()
	{
		// If a second handler runs Awake, it overwrites this static reference, so callbacks routed
		// through instance reach the newest object.
		instance = this;	

		// Makes GameObject persistent
		DontDestroyOnLoad(this);
	}

	// Use this for initialization
	void Start () {
		// Handlers that use _mInstance need Start to have run first; before that the field holds
		// no Neocortex reference.
		_mInstance = NeocortexData.Neocortex.getInstance ();	

	}

	// Update is called once per frame
	void Update () {
	
	}

	public void startTimerApplovin()
	{
		// The coroutine is started by its string name, so StopCoroutine("ApplovinTimer") can
		// cancel it by the same name.
		StartCoroutine ("ApplovinTimer");
	}

	IEnumerator ApplovinTimer()
	{
		// After a 15-second wait, the AppLovin banner request is reported as failed, so Neocortex
		// can try its fallback at the position that was requested.
		yield return new WaitForSeconds (15.0f);
		_mInstance.HandleAdFailedFallBack (NeocortexFallBack.AdChannelEnum.AdChannelAppLovin, NeocortexFallBack.AdTypeEnum.AdTypeBanner, Neocortex.requestedAdPosition);
	}

	public void AdViewDidLoad_fb() {
		Debug.Log("[NCV4] fb Ad view loaded.");
		// The banner is shown as soon as it loads, and the success is reported to Neocortex
		// afterwards.
		FBBanner.ShowAd (_mInstance.fb_banner_position, _mInstance.fbAdview);
		_mInstance.HandleAdSuccess (NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelFb, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner);
	}

	public void AdViewDidFailWithError_fb(string error) {
		Debug.Log("[NCV4] fb Ad view failed to load with error: " + error);
		// The fallback reuses Neocortex.requestedAdPosition, so the next channel places its banner
		// where this one was asked for.
		_mInstance.HandleAdFailedFallBack (NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelFb, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeBanner, Neocortex.requestedAdPosition);
	}

	public void AdViewWillLogImpression_fb() {
		Debug.Log("[NCV4] fb Ad view logged impression.");
	}



	public void AdViewDidClick_fb() {
		Debug.Log("[NCV4] fb Banner ad clicked");
	}
		

	public void InterstitialAdDidLoad_fb() {
		Debug.Log("[NCV4] fb Interstitial ad loaded.");
		// As with the banner, the interstitial is shown at the moment it finishes loading.
		FBFullScreen.ShowAd (_mInstance.fbInterstitialview);
		_mInstance.HandleAdSuccess (NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelFb, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull);
	}

	public void InterstitialAdDidFailWithError_fb(string error) {
		Debug.Log("[NCV4] fb Interstitial ad failed to load with error: " + error);
		_mInstance.HandleAdFailedFallBack (NeocortexData.NeocortexFallBack.AdChannelEnum.AdChannelFb, NeocortexData.NeocortexFallBack.AdTypeEnum.AdTypeFull, Neocortex.requestedAdPosition);

	}

	public void InterstitialAdWillLogImpression_fb() {
		Debug.Log("[NCV4] fb Interstitial ad logged impression.");
	}

	public void InterstitialAdDidClick_fb() {
		Debug.Log("[NCV4] fb Interstitial ad clicked.");
	}

	//End fb ads

	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus)
		{
			// Flurry and Vungle are only touched while Neocortex reports internet access. On pause
			// the Flurry session is ended.
			if (Neocortex.mInstance.isInternetAvailable) 
			{
				Analytics.FlurryAndroid.OnEndSession ();
				Vungle.onPause ();
			}
		} else 
		{
			if (Neocortex.mInstance.isInternetAvailable) 
			{
				// On resume, Flurry is initialised again with the stored ID before a new session
				// is started.
				Analytics.FlurryAndroid.Init (Neocortex.flurryID);
				Analytics.FlurryAndroid.OnStartSession ();
				Vungle.onResume ();
			}
		}
	}


	void OnApplicationQuit()
	{
		// On quit, both the Pokkt and Flurry sessions are ended.
		Pokkt.PokktManager.EndSession ();
		Analytics.FlurryAndroid.OnEndSession();
	}
		
	//Start Applovin Ads
	void onAppLovinEventReceived(string ev)
	{

		Debug.Log ("[NCV4] AppLovin callback --"+ev);
		// The event string goes through several independent if-chains, so a single event can match
		// more than one block. Some checks use Contains, which is a substring match, and some use
		// Equals, which is an exact match.
		if(ev.Contains("DISPLAYEDINTER"))
		{
			Debug.Log ("[NCV4] applovin interstitial showing");
		}
		else if(ev.Contains("HIDDENINTER"))
		{
			// After an interstitial is hidden, the next one is preloaded so it is ready for the
			// following show.
			AppLovin.PreloadInterstitial ();
			Debug.Log ("[NCV4] applovin HIDDENINTER event received");
		}

		if(ev.Contains("LOADEDINTER"))
		{
			Debug.Log ("[NCV4] AppLovin Loaded ");
		}
		else if(ev.Equals("LOADINTERFAILED"))
		{
			Debug.Log ("[NCV4] AppLovin LOADINTERFAILED");
		}
		else if (ev.Equals ("LOADBANNERFAILED")) {
			Debug.Log ("[NCV4] AppLovin Banner Fail");
		} 
		else if (ev.Equals ("LOADEDBANNER")) {
			Debug.Log ("[NCV4] AppLovin Banner Success");
			// Of all AppLovin events, only a banner load is reported back to Neocortex.
			_mInstance.HandleAdSuccess (NeocortexFallBack.AdChannelEnum.AdChannelAppLovin, NeocortexFallBack.AdTypeEnum.AdTypeBanner);
		}
		if (ev.Contains ("REWARDAPPROVED")) {
			Debug.Log ("[NCV4] Applovin have approved " + ev);
		}
		if (ev.Contains ("REWARDREJECTED")) {
			Debug.Log ("[NCV4] Applovin have " + ev);
		}
		if (ev.Contains ("USERCLOSEDEARLY")) {
			Debug.Log ("[NCV4] Applovin closed " + ev);
		}
		// "REWARDAPPROVEDINFO" also contains "REWARDAPPROVED", so the log above fires as well. For
		// example, "REWARDAPPROVEDINFO|5|coins" splits into three parts, giving amount 5 and
		// currency "coins". If there are fewer than three parts, an IndexOutOfRangeException is
		// thrown; if part 1 is not a number, double.Parse throws.
		if (ev.Contains ("REWARDAPPROVEDINFO")) {
			char delimiter = '|';
			string[] substrings = ev.Split(delimiter);
			double amount = double.Parse (substrings[1]);
			string currency = substrings [2];
			Debug.Log ("[NCV4] Applovin Ads Event Reward Approved info" + ev);
		} else if (ev.Contains ("LOADEDREWARDED")) {
			Debug.Log ("[NCV4] Applovin Ads Event LOADEDREWARDED" + ev);
		}
		else if (ev.Contains ("LOADREWARDEDFAILED")) {
			Debug.Log ("[NCV4] Applovin Ads Event LOADREWARDEDFAILED" + ev);
		} 
		else if (ev.Contains ("HIDDENREWARDED")) {
			// When a rewarded ad is hidden, the next rewarded interstitial is loaded.
			AppLovin.LoadRewardedInterstitial ();
			Debug.Log ("[NCV4] Applovin Ads Event HIDDENREWARDED" + ev);
		}
	}
	//End Applovin Ad

	//Start Google Ad Mob
	public void HandleAdMobFullAdclosed(object sender, EventArgs args)
	{
		Debug.Log ("[NCV4] admob fullscreen ad Closed : ");
		// After the full-screen ad closes, a fresh request is built and loaded into admobFullView
		// so another ad is ready.
		AdRequest request = new AdRequest.Builder ().Build ();
		_mInstance.admobFullView.LoadAd (request);
	}

	public void HandleAdMobFullAdLoaded(object sender, EventArgs args)
	{
		Debug.Log ("[NCV4] admob fullscreen ad loaded : ");
	}

	public void HandleAdMobBannerAdLoaded(object sender, EventArgs args)
	{
		Debug.Log ("[NCV4]  admob banner ad loaded : ");
		_mInstance.HandleAdSuccess (NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexFallBack.AdTypeEnum.AdTypeBanner);
	}

	public void HandleAdMobFullAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// A full-screen load failure is only logged; only a banner failure starts the Neocortex
		// fallback.
		Debug.Log ("[NCV4]  admob fullscreen ad failed : " + args.Message);
	}

	public void HandleAdMobBannerAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log ("[NCV4]  admob banner ad failed : " + args.Message);
		_mInstance.HandleAdFailedFallBack (NeocortexFallBack.AdChannelEnum.AdChannelAdMob, NeocortexFallBack.AdTypeEnum.AdTypeBanner, Neocortex.requestedAdPosition);
	}
	//End Google Ad Mob

	//Start Vungle Ad
	public void adPlayableEvent(bool isplayable){
		// The availability flag mirrors the latest playable state that Vungle reports.
		IsVungleAdAvailable = isplayable;
		if (isplayable) {
			Debug.Log ("[NCV4] Vungle Ad is ready to show");
		} else {
			Debug.Log ("[NCV4] Vungle Ad is NOT ready to show");
		}

	}

	public void onAdStartedEvent()
	{
		// Once playback starts, the ad is no longer available.
		IsVungleAdAvailable = false;
		Debug.Log ("[NCV4]  Vungle onAdStartedEvent");
	}

	public void onAdFinishedEvent(AdFinishedEventArgs ev){

		Debug.Log ("[NCV4] Vungle ad closed ");
		// Only a completed view counts toward isVideoCompleted; a view that closes early leaves it
		// as it was.
		if (ev.IsCompletedView) {
			isVideoCompleted = true;
			Debug.Log ("Reward:::::::::: Vungle");
		}
	}

	public void onAdViewedEvent(double watched,double length){

		Debug.Log ("[NCV4]  Vungle onAdViewedEvent. watched: " + watched + ", length: " + length);
	}
	//End Vungle

	//Start Chartboost Ad
	public void didCloseInterstitial(ChartboostSDK.CBLocation obj){

		Debug.Log ("[NCV4] chartboost interstitial has closed ");
		// Both closing and dismissing an interstitial re-cache one at the Default location.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public void didDismissInterstitial(ChartboostSDK.CBLocation obj){
		Debug.Log ("[NCV4] chartboost interstitial has Dissmissed ");
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public void didCacheInterstitial(ChartboostSDK.CBLocation obj){
		Debug.Log ("[NCV4] chartboost interstitial cached  ");
			
	}


	public void didfailedToLoadInterstitial(ChartboostSDK.CBLocation obj,ChartboostSDK.CBImpressionError err){

		Debug.Log ("[NCV4] chartboost interstitial  failed to load "+err.ToString());
	}

	public void didInitialised(bool val){
		Debug.Log ("[NCV4] chartboost SDK has initialised or not  : "+val.ToString());
	}

	public void didCloseMoreApp(ChartboostSDK.CBLocation obj){

		Debug.Log ("[NCV4] chartboost moreapps has closed ");
		// The more-apps page is re-cached at Default after it closes or is dismissed, in the same
		// way as interstitials.
		ChartboostSDK.Chartboost.cacheMoreApps (ChartboostSDK.CBLocation.Default);
	}

	public void didDismissMoreApp(ChartboostSDK.CBLocation obj){
		Debug.Log ("[NCV4] chartboost moreapps has Dissmissed ");
		ChartboostSDK.Chartboost.cacheMoreApps (ChartboostSDK.CBLocation.Default);
	}

	public void didCacheMoreApp(ChartboostSDK.CBLocation obj){
		Debug.Log ("[NCV4] chartboost moreapps cached  ");

	}


	public void didfailedToLoadMoreApp(ChartboostSDK.CBLocation obj,ChartboostSDK.CBImpressionError err){

		Debug.Log ("[NCV4] chartboost moreapps  failed to load "+err.ToString());
	}
	//End Chartboost Ad

	//Start Adcolony Ad
	public void OnConfigurationCompleted (List<Zone> zones_)
	{
		// A null or empty zone list counts as a failed configuration.
		if (zones_ == null || zones_.Count <= 0) {

			Debug.Log ("[NCV4] Unable to configure Adcolony");
		} else {
			Debug.Log ("[NCV4] Adcolony Successfully configured");
		}
	}

	public void OnRequestInterstitialSuccess (InterstitialAd ad)
	{
		// The two configured zone IDs tell the plain and rewarded ads apart. An ad from any other
		// zone is not stored, although the success line is still logged.
		if((ad.ZoneId==zoneid))
		{
			AdcolonyAd = ad;
			IsAdcolonyAdAvailable = true;
		}
		else if((ad.ZoneId==v4vcId))
		{
		AdcolonyRewardedAd = ad;
		}
	Debug.Log ("[NCV4] Adcolony Successfully requested ad... show the play ad where required");
	}
	public void OnRequestInterstitialFailed(){
		IsAdcolonyAdAvailable = false;
		Debug.Log ("[NCV4] Adcolony  requested ad Failed ..");
	}
	public void OnAdOpened (InterstitialAd ad_)
	{
		IsAdcolonyAdAvailable = false;
		Debug.Log ("[NCV4] Adcolony Ad opened");
	}

	public void OnClosed (InterstitialAd ad_)
	{
		// Closing clears the plain ad's flag and requests a replacement before the old reference
		// is dropped.
		if(ad_.ZoneId==zoneid){
		IsAdcolonyAdAvailable = false;
		Debug.Log (System.String.Format("[NCV4] AdColony.Ads.OnClosed called, expired: " + ad_.Expired));
		Neocortex.mInstance.RequestAdcolonyAd_NonRewarded ();
		AdcolonyAd = null;
		}
		else if(ad_.ZoneId==v4vcId){
			AdcolonyRewardedAd = null;
			// The rewarded zone has no availability flag, so here only the reference is dropped
			// and a new ad is requested.
			Neocortex.mInstance.RequestAdcolonyAd_Rewarded ();
		}
	}

	/// <summary>
	/// An expiring ad is handled the same way as a closed one: the matching slot is cleared and
	/// refilled.
	/// </summary>
	public void OnExpiring (InterstitialAd ad_)
	{
		if(ad_.ZoneId==zoneid)
		{
		 IsAdcolonyAdAvailable = false;
		Debug.Log (System.String.Format("[NCV4] AdColony.Ads expired: " + ad_.Expired));
		Neocortex.mInstance.RequestAdcolonyAd_NonRewarded ();
		AdcolonyAd = null;
		}
		else if(ad_.ZoneId==v4vcId)
		{
			AdcolonyRewardedAd = null;
			Neocortex.mInstance.RequestAdcolonyAd_Rewarded ();
		
		}

	}

	public void AdcolonyGratification (string zoneId, bool success, string name, int amount) {
		Debug.Log (System.String.Format ("AdColony.Ads.OnRewardGranted called\n\tzoneId: {0}\n\tsuccess: {1}\n\tname: {2}\n\tamount: {3}", zoneId, success, name, amount));
		isVideoCompleted = true;
		Debug.Log ("Reward:::::::::: ADCOLONY");
	}
	//End Adcolony Ad

	//start Pokkt Ad
	public void OnPokktInitialisedEvent(bool done, string txt){
		Debug.Log ("[NCV4] Done" + done + "txt" + txt);
		// Only after a successful init does the session start, followed by caching of the
		// interstitial and video ads. The rewarded video is cached only after a rewarded ad
		// closes.
		if(done)
		{
			isPokktInitialised = true;
			Pokkt.PokktManager.StartSession ();
			Neocortex.mInstance.CachePokktInterstitialAd ();
			Neocortex.mInstance.CachePokktVideoAd ();
		}

	}

	public void OnAdCached(Pokkt.AdConfig adConfig, float vc)
	{
		Debug.Log ("[NCV4] Pokkt Ad Cached "+_currentAdFormatPokkt+" adconfig ad format:" + adConfig.AdFormat);
		Debug.Log ("[NCV4] Pokkt" + (adConfig.IsRewarded ? "rewarded" : "non-rewarded") + " ad is cached for " + adConfig.ScreenName + ", associated vc is " + vc);
		// A flag is picked by the pair of rewarded state and screen name. For example,
		// rewarded=false with "video" sets IsPokktVideoLoaded. Any other pair, such as
		// rewarded=true with "video", leaves every flag unchanged.
		if (adConfig.IsRewarded == false && adConfig.ScreenName == "interstitial") {
			IsPokktInterstitialLoaded = true;
		} else if (adConfig.IsRewarded == false && adConfig.ScreenName == "video") {
			IsPokktVideoLoaded = true;
		} else if (adConfig.IsRewarded == true && adConfig.ScreenName == "rewardedvideo") {
			IsPokktRewardedVideoLoaded = true;
		}

	}

	public void OnAdCachingFailed(Pokkt.AdConfig adConfig, string message)
	{
		Debug.Log ("[NCV4] Pokkt" + (adConfig.IsRewarded ? "rewarded" : "non-rewarded") + " ad caching failed for " + adConfig.ScreenName + "! message: " + message);
		if (adConfig.IsRewarded == false && adConfig.ScreenName == "interstitial") {
			IsPokktInterstitialLoaded = false;
		} else if (adConfig.IsRewarded == false && adConfig.ScreenName == "video") {
			IsPokktVideoLoaded = false;
		} else if (adConfig.IsRewarded == true && adConfig.ScreenName == "rewardedvideo") {
			IsPokktRewardedVideoLoaded = false;
		}

	}

	public void OnAdDisplayed(Pokkt.AdConfig adConfig)
	{
		Debug.Log("[NCV4]" + (adConfig.IsRewarded ? "rewarded" : "non-rewarded") + " [POKKT] ad is displayed for " + adConfig.ScreenName + "!");
		// A displayed ad is used up, so its flag is cleared until the next cache succeeds.
		if (adConfig.IsRewarded == false && adConfig.ScreenName == "interstitial") {
			IsPokktInterstitialLoaded = false;
		} else if (adConfig.IsRewarded == false && adConfig.ScreenName == "video") {
			IsPokktVideoLoaded = false;
		} else if (adConfig.IsRewarded == true && adConfig.ScreenName == "rewardedvideo") {
			IsPokktRewardedVideoLoaded = false;
		}

	}

	public void OnAdCompleted(Pokkt.AdConfig adConfig)
	{
		Debug.Log((adConfig.IsRewarded ? "rewarded" : "non-rewarded") + "[POKKT] ad is completed for " + adConfig.ScreenName + "!");
	}

	public void OnAdSkipped(Pokkt.AdConfig adConfig)
	{
		Debug.Log((adConfig.IsRewarded ? "rewarded" : "non-rewarded") + "[POKKT] ad is skipped for " + adConfig.ScreenName + "!");
	}

	public void OnAdClosed(Pokkt.AdConfig adConfig, bool backPress)
	{
		Debug.Log ((adConfig.IsRewarded ? "rewarded" : "non-rewarded") + " [POKKT] ad is closed for " + adConfig.ScreenName + "!");
		// The interstitial flag was already cleared in OnAdDisplayed, so closing only requests a
		// new one. The video branches clear their flag again and re-cache.
		if (adConfig.IsRewarded == false && adConfig.ScreenName == "interstitial") {
			Neocortex.mInstance.CachePokktInterstitialAd ();
		} else if (adConfig.IsRewarded == false && adConfig.ScreenName == "video") {
			IsPokktVideoLoaded = false;
			Neocortex.mInstance.CachePokktVideoAd ();
		} else if (adConfig.IsRewarded == true && adConfig.ScreenName == "rewardedvideo") {
			IsPokktRewardedVideoLoaded = false;
			Neocortex.mInstance.CachePokktRewardedVideoAd ();
		}

	}
	public void OnAdGratified(Pokkt.AdConfig adConfig, float reward)
	{
		Debug.Log("[POKKT] ad for " + adConfig.ScreenName + " is gratified! reward received: " + reward);
		// The reward amount is only logged; the callback records completion by setting
		// isVideoCompleted.
		isVideoCompleted = true;
		Debug.Log ("Reward:::::::::: POKKT");
	}
	//End Pokkt Ad

	public void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			// A finished show counts as a reward only when the rewarded flag is set. The flag is
			// read through the static instance and then cleared, so the next finished show does
			// not reward unless the flag is set again.
			if (instance.IsUnityAdsRewardedVideo == true) {
				isVideoCompleted = true;
				Debug.Log ("Reward:::::::::: UNITY ADS");
				instance.IsUnityAdsRewardedVideo = false;
			}
			Debug.Log (" Video completed. Offer a reward to the player.");
			break;
		case ShowResult.Skipped:
			// Skipped and failed shows only log and leave isVideoCompleted as it was.
			Debug.LogWarning (" Video was skipped. ");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}
}
