using UnityEngine;

/// <summary>
/// Standalone ODI button: sets the mode only and leaves screen switching to others.
/// </summary>
public class OnClickOneDayInternational : MonoBehaviour {
	
	public static bool PlayODIMatch = false;
	
	// Use this for initialization
	void Start () {
	
		PlayODIMatch = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("One Day International Clicked");
		PlayODIMatch=true;
		// The mode drives allowed overs and defaults on later screens.
		MatchMakingData.mmd.mode = AllModeData.oneDay;
	}
}
