using semusi;
using UnityEngine;

public class OnClickBack_Store : MonoBehaviour {
	
	public OnClickBack_Store () {
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unlike the other back buttons this reloads the whole menu scene instead of raising a flag.
	/// </summary>
	void OnClick()
	{
		Debug.Log("Back Clicked");
		appICE.tagEvent("OnClickBack_Store");
		Debug.Log("AppIce On Main Menu From Back Button");
			
		// The reload reruns menu Start, which resets the back-key state to Menu.
		Application.LoadLevel("MenuScene");	
	}
}
