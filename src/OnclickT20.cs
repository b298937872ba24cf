using UnityEngine;

/// <summary>
/// Standalone T20 button; sets the mode only.
/// </summary>
public class OnclickT20 : MonoBehaviour {
	
	public static bool PlayT20Match = false;
	
	// Use this for initialization
	void Start () {
	
		PlayT20Match=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("T20 Clicked");
		PlayT20Match=true;
		// Later screens read overs and batting-only from this mode.
		MatchMakingData.mmd.mode = AllModeData.t20;
	}
}
