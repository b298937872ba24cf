/*
 * Sells ad removal through Prime31's Google Play billing. Awake starts billing and subscribes to
 * purchase success, which sets the removeads flag, and Update destroys this button once that flag
 * reads "true".
 */
using UnityEngine;

public class OnClickNoAds : MonoBehaviour {


	void Awake(){
		string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		Prime31.GoogleIAB.init(publicKey);
		Debug.Log ("IAP INIT");
		Prime31.GoogleIABManager.purchaseSucceededEvent += purchaseSucceeded;
	}
	/// <summary>
	/// Unsubscribing keeps the static event from calling this handler after the object is gone.
	/// </summary>
	void OnDestroy(){
		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceeded;
	}
	void purchaseSucceeded(Prime31.GooglePurchase purchase){
		if (purchase.productId == "com.nordaro.cricketplay.removead")
			PlayerPrefs.SetString("removeads", "true");
	}
	void Start(){
		string[] skus = { "com.nordaro.cricketplay.removead" };
		Prime31.GoogleIAB.queryInventory(skus);
		Debug.Log ("QUED INVENTORY");

	}

	void Update(){
		if (PlayerPrefs.GetString("removeads")=="true") {
			Destroy(gameObject);		
		}
	}

	void OnClick(){
		Debug.Log ("Remove Ads clicked");
		Prime31.GoogleIAB.purchaseProduct("com.nordaro.cricketplay.removead");
	}
}
