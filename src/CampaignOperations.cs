using UnityEngine;
using UnityEngine.UI;

public class CampaignOperations : MonoBehaviour {

	public Text AutoCacheStatus;
	public Button DemoOfferwallButton;

	// Use this for initialization
	void Start () {
		AutoCacheStatus.text = "Auto Cache: " + (Storage.getAutoCaching() ? "ENABLED" : "DISABLED");
		// The offerwall demo button is shown only on Android.
		DemoOfferwallButton.gameObject.SetActive(
			Application.platform == RuntimePlatform.Android);
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is Unity's key for the Android Back button; it quits the app.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
