using semusi;
using UnityEngine;

/// <summary>
/// Back button for team selection; ManageScenesinMenu polls its flag.
/// </summary>
public class OnClickBack_TeamSel : MonoBehaviour {
	
	public static bool backclickTS=false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Back Clicked");
		// Also raised by the back key while on the team selection screen.
		backclickTS=true;	
		appICE.tagEvent("OnMainMenu");
		Debug.Log("AppIce On Main Menu (From Team Selection)");
	}
}
