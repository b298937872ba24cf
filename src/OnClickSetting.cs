using semusi;
using UnityEngine;

/// <summary>
/// Settings button; ManageScenesinMenu polls and clears the flag.
/// </summary>
public class OnClickSetting : MonoBehaviour {
	
	public static bool Settingclick=false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Option Clicked");
		// Cleared once the settings screen is shown.
		Settingclick=true;
	}
}
