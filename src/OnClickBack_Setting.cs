using semusi;
using UnityEngine;

/// <summary>
/// Back button for settings. Only raises a flag that ManageScenesinMenu handles.
/// </summary>
public class OnClickBack_Setting : MonoBehaviour {
	
	public static bool backclickSetting=false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Back Clicked");
		// Cleared by ManageScenesinMenu.Update after it shows the main menu.
		backclickSetting=true;	
	}
}
