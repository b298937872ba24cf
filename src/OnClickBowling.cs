using UnityEngine;

/// <summary>
/// Records that the user bowls first. The flag resets whenever this object starts.
/// </summary>
public class OnClickBowling : MonoBehaviour {
	
	public static bool bowling_selected=false;
	
	// Use this for initialization
	void Start () {
	
		bowling_selected=false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Bowling Selected");
		
		bowling_selected=true;
		// The match reads batting order from MatchMakingData, not from this flag.
		MatchMakingData.mmd.userBatsFirst = false;
	}
}
