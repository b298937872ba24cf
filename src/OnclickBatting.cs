using UnityEngine;

/// <summary>
/// Records that the user bats first; flag resets on Start.
/// </summary>
public class OnclickBatting : MonoBehaviour {
	
	public static bool batting_selected;
	
	// Use this for initialization
	void Start () {
	
		batting_selected=false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Batting Selected");
		
		batting_selected=true;
		// Opposite of OnClickBowling; the last one clicked wins.
		MatchMakingData.mmd.userBatsFirst = true;
	}
}
