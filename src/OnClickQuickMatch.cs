using UnityEngine;

/// <summary>
/// Standalone quick-match button; sets the mode only.
/// </summary>
public class OnClickQuickMatch : MonoBehaviour {
	
	public static bool PlayQuickMatch= false;
	
	// Use this for initialization
	void Start () {
	
		PlayQuickMatch=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Quick Clicked");
		PlayQuickMatch=true;
		// Later screens read overs and batting-only from this mode.
		MatchMakingData.mmd.mode = AllModeData.quickPlay;
	}
}
