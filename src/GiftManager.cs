/*
 * Drives the gift screen. Every frame, Update syncs the login/logout buttons with the Facebook
 * session and pays coin rewards into the InGameCoins preference. A first login pays 300 coins
 * once, tracked by the FBLOGIN preference. A completed video pays 20 coins, but only while
 * OnGiftClick has armed isRewardedVideo. Each payout shows a notice that a coroutine hides after
 * three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Facebook.Unity;

public class GiftManager : MonoBehaviour {

	public static GiftManager instance;

	public GameObject giftPanel;
	public GameObject MainMenu;

	public GameObject login;
	public GameObject logout;
	
	public Animator  RewardNotificationPanel;
	public Text notificationText;

	/// <summary>
	/// Set by OnGiftClick and cleared by OnGiftBack or after a payout, so a completion flag only
	/// pays while the gift screen is open.
	/// </summary>
	private bool isRewardedVideo;

	void Awake () {

		instance = this;
	}

	void Start()
	{
		RewardNotificationPanel.SetBool("Start",false);
		
		logout.SetActive(false);
		giftPanel.SetActive(false);
		login.SetActive(true);
	}

	void Update()
	{
		if (Facebook.Unity.FB.IsLoggedIn) {

			// FBLOGIN stays at 1 after the first paid login, so logging out and back in pays
			// nothing more.
			if (PlayerPrefs.GetInt ("FBLOGIN") == 0) {
				PlayerPrefs.SetInt ("FBLOGIN", 1);
			
				PlayerPrefs.SetInt ("InGameCoins", PlayerPrefs.GetInt ("InGameCoins") + 300);
				NotificationPanel (300);
			}
			logout.SetActive (true);
			login.SetActive (false);
		} else {

			logout.SetActive (false);
			login.SetActive (true);
		}
		// Both flags are cleared after paying, so one completed video yields exactly one 20-coin
		// reward.
		if (NCAdsEventHandler.instance.isVideoCompleted == true) 
		{
			if(isRewardedVideo)
			{
				Debug.Log("Reward::::::::: Completed");
				
				PlayerPrefs.SetInt("InGameCoins",PlayerPrefs.GetInt("InGameCoins")+20);	
				NotificationPanel(20);
				NCAdsEventHandler.instance.isVideoCompleted  = false;
				isRewardedVideo  = false;
			}
		}
	}

	public void OnGiftClick()
	{
		// Arms the reward check in Update before the ad can finish, and drops a completion left
		// by a video watched elsewhere.
		isRewardedVideo  = true;
		NCAdsEventHandler.instance.isVideoCompleted = false;
		NeocortexData.Neocortex.onCustomEventG("OnCustomRewardScreen",NeocortexData.Neocortex.AdPlacement.Banner);
		MainMenu.SetActive (false);
		giftPanel.SetActive (true);
	}

	public void OnGiftBack()
	{
		// Disarms the reward, so a video that completes after leaving the screen pays nothing.
		isRewardedVideo  = false;
		MainMenu.SetActive (true);
		giftPanel.SetActive (false);
		semusi.appICE.tagEvent("OnMainMenu");
		Debug.Log("AppIce On MainMenu (From Gift Manager)");
	}

	public void OnWatchVideoClick()
	{
		NeocortexData.Neocortex.ShowRewardedVideo();
	}

	public void FBLogin()
	{
		if (Facebook.Unity.FB.IsLoggedIn) {
			
			Facebook.Unity.FB.LogOut();
		}
		else
		{
			FacebookManager.FBInstance.CallFBLogin();
		}
	}

	/// <summary>
	/// Sets the animator's Start flag to show the notice. The wait coroutine clears it three
	/// seconds later.
	/// </summary>
	public void NotificationPanel(int coins)
	{
		notificationText.text = "YOU HAVE EARNED " + coins + " COINS";
		RewardNotificationPanel.SetBool("Start",true);
		StartCoroutine(wait());
	}

	public void OnFBShare()
	{
		if(FacebookManager.FBInstance != null)
		{
			Debug.Log("in fb ");
		}
		if (Facebook.Unity.FB.IsLoggedIn) {
			
			FacebookManager.FBInstance.postOnWall("Hello , I am Playing CricketPlay3D !!",string.Empty);
		}
		else
		{
			FacebookManager.FBInstance.CallFBLogin ();
		}

	}

	public void OnFrndInvite()
	{
		FacebookManager.FBInstance.invite("Coins");
	}

	public void OnFBLogout()
	{
		Facebook.Unity.FB.LogOut();
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(3);
		RewardNotificationPanel.SetBool("Start",false);
	}
}
