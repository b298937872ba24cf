/*
 * Builds the shop screen under one canvas: a Store component is added first, and each button,
 * panel and text made after it is either stored in its fields or bound to one of its handlers.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// "inAppStore 1": the shop's uGUI screen.
static class StoreScene
{
	/// <summary>
	/// Each button gets an Image and a Button whose onClick calls the given handler; the object is
	/// returned so the two tabs can be kept on the Store.
	/// </summary>
	static GameObject UButton(string name, GameObject parent, UnityAction call)
	{
		GameObject go = B.Go(name, parent);
		go.AddComponent<Image>();
		go.AddComponent<Button>().onClick.AddListener(call);
		return go;
	}

	public static void Build()
	{
		GameObject canvas = B.Go("StoreCanvas");
		// The Store must exist before any button, since every listener is one of its methods.
		Store s = canvas.AddComponent<Store>();
		s.CoinsText = B.Add<Text>("CoinsText", canvas);
		s.Shots = UButton("ShotsTab", canvas, s.OnSHotsClick);
		s.Coins = UButton("CoinsTab", canvas, s.OnCoinsClick);
		s.ShotPanel = B.Go("ShotPanel", canvas);
		UButton("BuyHeli", s.ShotPanel, s.OnBuyHeli);
		UButton("BuyScoop", s.ShotPanel, s.OnBuyScoop);
		UButton("BuyUpper", s.ShotPanel, s.OnBuyUpper);
		UButton("BuyPower", s.ShotPanel, s.OnBuyPower);
		UButton("BuyAll", s.ShotPanel, s.OnBuyAll);
		s.CoinPanel = B.Go("CoinPanel", canvas);
		B.Add<Text>("CoinPacks", s.CoinPanel).text = "Coin packs";
		UButton("Back", canvas, s.OnBackClick);
		s.notificationPanel = B.Go("NotificationPanel", canvas);
		s.NotificationText = B.Add<Text>("NotificationText", s.notificationPanel);
		UButton("Cross", s.notificationPanel, s.OnCross);
	}
}
