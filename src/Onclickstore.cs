using NeocortexData;
using semusi;
using UnityEngine;

public class Onclickstore : MonoBehaviour {
	
	public static bool storeClick = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads a separate store scene; the storeClick flag is not used by this handler.
	/// </summary>
	void OnClick()
	{
		Neocortex.onCustomEventG("OnCustomStoreScreen", Neocortex.AdPlacement.Up);
		Application.LoadLevel("inAppStore 1");
		// Tagged after the load call, which completes at end of frame, so it still runs.
		appICE.tagEvent("OnStore");
		Debug.Log("Appice On Store");
	}
}
