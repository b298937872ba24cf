/*
 * Runs a store screen with a shots tab and a coins tab and spends coins stored in PlayerPrefs on
 * shot packs. The selected tab is marked by scaling its button to 1.35, and Update derives both
 * button colours from that scale every frame. Each buy method checks the balance under
 * "InGameCoins", subtracts the price, adds shots under that shot's key and tags a purchase event.
 * When coins run short it shows a notice and clears CoinTrig, so that once the notice closes
 * Update opens the coins tab. Escape closes an open notice, otherwise loads MenuScene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using semusi;


public class Store : MonoBehaviour {

	public GameObject ShotPanel;
	public GameObject CoinPanel;
	public GameObject Shots;
	public GameObject Coins;
	/// <summary>
	/// Both colours are filled in channel by channel in Start, before Update first reads them.
	/// </summary>
	private Color selectedColor;
	private Color unselectedColor;

	public GameObject notificationPanel;
	public Text NotificationText;
	public Text CoinsText;
	// Use this for initialization

	void Start () {

		selectedColor.r = 1f;
		selectedColor.g = 1f;
		selectedColor.b = 1f;
		selectedColor.a = 1f;

		unselectedColor.r = 0f;
		// Channel values are given on a 0-255 scale and divided by 255 to the 0-1 range Color
		// uses.
		unselectedColor.g = 16f / 255f;
		unselectedColor.b = 45f / 255f;
		unselectedColor.a = 1f;

		PlayerPrefs.GetInt("InGameCoins");

		CoinPanel.SetActive(false);
		ShotPanel.SetActive(true);
		// The screen opens on the shots tab; this scale is what Update tests to pick the colours.
		Shots.transform.localScale = new Vector2 (1.35f, 1.35f);
		Shots.GetComponent<Image>().color = selectedColor;
		Coins.transform.localScale = new Vector2 (1.0f, 1.0f);

		notificationPanel.SetActive (false); 
		
	}
	
	/// <summary>
	/// False while a shortfall notice is pending a switch to the coins tab; true when nothing is
	/// pending.
	/// </summary>
	bool CoinTrig= true;
	// Update is called once per frame
	void Update () {
		// A shots scale above 1 means the shots tab is selected, since the tab methods set only
		// 1.35 or 1.0.
		if (Shots.transform.localScale.x > 1) 
		{
			Shots.GetComponent<Image>().color = selectedColor;
			Coins.GetComponent<Image>().color = unselectedColor;
		}
		
		else 
		{
			Shots.GetComponent<Image>().color = unselectedColor;
			Coins.GetComponent<Image>().color = selectedColor;
		}

		// Waits until the notice is hidden, by OnCross or escape, then resets the flag first so
		// the switch happens only once.
		if(CoinTrig== false)
		{
			if(notificationPanel.activeInHierarchy == false)
			{
				CoinTrig = true;
				OnCoinsClick();
			}
		}
		else if (Shots.transform.localScale.x > 1)
		{
			// While no switch is pending, the Coins tab keeps the unselected colour only while the
			// shots tab is selected.
			Coins.GetComponent<Image>().color = unselectedColor;
		}

		// Reread every frame, so a purchase shows the new balance at once.
		CoinsText.text = "" + PlayerPrefs.GetInt ("InGameCoins");

		if(Input.GetKeyDown("escape"))
		{
			// Escape closes an open notice first and leaves the store only when none is showing.
			if(notificationPanel.activeInHierarchy == true)
			{
				notificationPanel.SetActive(false);
			}
			else
			{
				Application.LoadLevel("MenuScene");
			}
		}
	}

	/// <summary>
	/// Makes the shots tab current by scale and panel; Update then recolours the buttons.
	/// </summary>
	public void OnSHotsClick()
	{
		appICE.tagEvent("OnStore");
		Debug.Log("AppIce On Store On SHots Click");
		Shots.transform.localScale = new Vector2 (1.35f, 1.35f);
		Coins.transform.localScale = new Vector2 (1.0f, 1.0f);
		CoinPanel.SetActive (false);
		ShotPanel.SetActive (true);
	}

	public void OnBackClick()
	{
		Application.LoadLevel("MenuScene");
		appICE.tagEvent("OnMainMenu");
		Debug.Log("AppIce On MainMenu (By Store )");
	}

	/// <summary>
	/// Also called from Update after a shortfall notice closes, which tags the same event as a
	/// direct click.
	/// </summary>
	public  void OnCoinsClick()
	{
		appICE.tagEvent("OnIAPStore");
		Debug.Log("AppIce On IAPStore");
		CoinPanel.SetActive (true);
		ShotPanel.SetActive (false);
		Shots.transform.localScale = new Vector2 (1.0f, 1.0f);
		Coins.transform.localScale = new Vector2 (1.35f, 1.35f);
	}

	#region purchaseShot

	/// <summary>
	/// Costs 50 coins for 5 helicopter shots; a balance of exactly 50 is enough, e.g. 120 becomes
	/// 70.
	/// </summary>
	public void OnBuyHeli()
	{

		if (PlayerPrefs.GetInt ("InGameCoins") >= 50) 
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SHOTS SUCCESSFULLY ADDED";
			PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") - 50);
			PlayerPrefs.SetInt("HelicopterShot", PlayerPrefs.GetInt("HelicopterShot") + 5);
			
			appICE.tagEvent("OnStorePurchaseCompleted", new Dictionary<string,string>{{"product_id",SHORT_NAMES.HELICOPTER},{"purchase_type","Store Purchase "},{"product_price","50 coins"}});

		}
		else
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SORRY YOU DON'T HAVE ENOUGH COINS";
			CoinTrig = false;

		}
	}

	/// <summary>
	/// Costs 25 coins for 5 scoop shots, e.g. 30 becomes 5; with 24 the shortfall path runs and
	/// nothing is changed.
	/// </summary>
	public void OnBuyScoop()
	{
		if (PlayerPrefs.GetInt ("InGameCoins") >= 25)
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SHOTS SUCCESSFULLY ADDED";
			PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") - 25);
			PlayerPrefs.SetInt("ScoopShot", PlayerPrefs.GetInt("ScoopShot") + 5);
			
			appICE.tagEvent("OnStorePurchaseCompleted", new Dictionary<string,string>{{"product_id",SHORT_NAMES.SCOOP},{"purchase_type","Store Purchase "},{"product_price","25 coins"}});
			
		}
		else
		{

			notificationPanel.SetActive (true);
			CoinTrig = false;
			NotificationText.text = "SORRY YOU DON'T HAVE ENOUGH COINS";
		}
	}

	/// <summary>
	/// Costs 50 coins for 5 uppercut shots, the same check and shortfall handling as the other
	/// packs.
	/// </summary>
	public void OnBuyUpper()
	{
		if (PlayerPrefs.GetInt ("InGameCoins") >= 50)
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SHOTS SUCCESSFULLY ADDED";
			PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") - 50);
			PlayerPrefs.SetInt("UppercutShot", PlayerPrefs.GetInt("UppercutShot") + 5);
			
			appICE.tagEvent("OnStorePurchaseCompleted", new Dictionary<string,string>{{"product_id",SHORT_NAMES.UPPER_CUT},{"purchase_type","Store Purchase "},{"product_price","50 coins"}});
			
		}
		else
		{

			notificationPanel.SetActive (true);
			CoinTrig = false;
			NotificationText.text = "SORRY YOU DON'T HAVE ENOUGH COINS";
		}
	}

	/// <summary>
	/// Costs 100 coins for 5 power shots; the event uses a literal product id rather than a
	/// SHORT_NAMES value.
	/// </summary>
	public void OnBuyPower()
	{
		if (PlayerPrefs.GetInt ("InGameCoins") >= 100)
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SHOTS SUCCESSFULLY ADDED";
			PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") - 100);
			PlayerPrefs.SetInt("PowerShot", PlayerPrefs.GetInt("PowerShot") + 5);
			
			
			appICE.tagEvent("OnStorePurchaseCompleted", new Dictionary<string,string>{{"product_id","POWER SHOT"},{"purchase_type","Store Purchase "},{"product_price","100 coins"}});
			
		}
		else
		{

			notificationPanel.SetActive (true);
			CoinTrig = false;
			NotificationText.text = "SORRY YOU DON'T HAVE ENOUGH COINS";
		}
	}

	/// <summary>
	/// Costs 90 coins and adds 2 to each of the four shot keys, e.g. a balance of 90 drops to 0.
	/// </summary>
	public void OnBuyAll()
	{
		if (PlayerPrefs.GetInt("InGameCoins") >= 90)
		{
			notificationPanel.SetActive (true);
			NotificationText.text = "SHOTS SUCCESSFULLY ADDED";
			PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") - 90);
			
			PlayerPrefs.SetInt("PowerShot", PlayerPrefs.GetInt("PowerShot") + 2);
			PlayerPrefs.SetInt("UppercutShot", PlayerPrefs.GetInt("UppercutShot") + 2);
			PlayerPrefs.SetInt("ScoopShot", PlayerPrefs.GetInt("ScoopShot") + 2);
			PlayerPrefs.SetInt("HelicopterShot", PlayerPrefs.GetInt("HelicopterShot") + 2);
			
			
			appICE.tagEvent("OnStorePurchaseCompleted", new Dictionary<string,string>{{"product_id","ALL SHOTS"},{"purchase_type","Store Purchase "},{"product_price","90 coins"}});
			
			
		}
		else
		{

			notificationPanel.SetActive (true);
			CoinTrig = false;
			NotificationText.text = "SORRY YOU DON'T HAVE ENOUGH COINS";

		}
	}

	/// <summary>
	/// Hiding the notice here lets Update act on a pending CoinTrig and open the coins tab.
	/// </summary>
	public void OnCross()
	{
		notificationPanel.SetActive (false);
	}

	#endregion
}
