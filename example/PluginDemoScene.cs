/*
 * Builds the plug-in demo scene in one pass: four Facebook example menus get components found by
 * type name, then the ads demo's buttons and the campaign component's fields are wired.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// "PluginDemo": the plug-ins' own demo screens (Facebook example menus, ads demos), opened with `scene PluginDemo`.
static class PluginDemoScene
{
	public static void Build()
	{
		// Type.GetType with true throws if a name isn't found in the Game assembly, so a missing
		// menu class stops the build here.
		foreach (string menu in new[] { "AccessTokenMenu", "AppEvents", "AppLinks", "Pay" })
			B.Go(menu).AddComponent(Type.GetType("Facebook.Unity.Example." + menu + ", Game", true));
		B.Add<SampleInfo>("SampleInfo");
		demo d = B.Add<demo>("AdsDemo");
		B.Button("Banner", d.gameObject, d.banner);
		B.Button("Full", d.gameObject, d.Full);
		CampaignOperations co = B.Add<CampaignOperations>("CampaignOperations");
		co.AutoCacheStatus = B.Add<Text>("AutoCacheStatus", co.gameObject);
		co.DemoOfferwallButton = B.Add<Button>("DemoOfferwall", co.gameObject);
		B.Add<DemoOperations>("DemoOperations");
		B.Filled(B.Add<AdColonyAds>("AdColonyAds"));
	}
}
