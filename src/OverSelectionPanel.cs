/*
 * Lets the player step through the over counts allowed by the current match mode. Start and
 * OnEnable both reset to the mode's default index, so reopening the panel restores the default.
 * Each step clamps the index to the array, then writes the chosen count to
 * MatchMakingData.mmd.noOfOvers and the label. The static osp also lets ManageScenesinMenu copy
 * the allowed, selected and index values to the toss screen for batting-only modes.
 */
using UnityEngine;

public class OverSelectionPanel : MonoBehaviour
{
	public static OverSelectionPanel osp;
	
	public UILabel overNos;
	
	public int[] allowedOvers;
	
	public int selectedOvers;
	
	public int activeIndex;
	
	void Awake()
	{
		osp = this;
	}
	// Use this for initialization
	public void Start ()
	{
		Debug.Log("Over Selection Start");
		// Takes the mode's default over index, e.g. defaultOverIndex 1 with allowedOvers {5, 10,
		// 20} shows and stores 10.
		activeIndex = MatchMakingData.mmd.mode.defaultOverIndex;
		selectedOvers = MatchMakingData.mmd.mode.allowedOvers[activeIndex];
		MatchMakingData.mmd.noOfOvers = selectedOvers;
		overNos.text = selectedOvers.ToString();
	}

	void OnEnable()
	{
		Debug.Log("Over Selection Enabled");
		activeIndex = MatchMakingData.mmd.mode.defaultOverIndex;
		selectedOvers = MatchMakingData.mmd.mode.allowedOvers[activeIndex];
		MatchMakingData.mmd.noOfOvers = selectedOvers;
		overNos.text = selectedOvers.ToString();
	}
	
	public void OnClickRight()
	{
		// The index is raised first, then clamped: with three entries at index 2, pressing right
		// gives 3 and is set back to 2.
		if((activeIndex+=1)>MatchMakingData.mmd.mode.allowedOvers.Length-1)
		{
			activeIndex=MatchMakingData.mmd.mode.allowedOvers.Length-1;
		}
		Debug.Log("RightPressed1111");
		
		selectedOvers 			= MatchMakingData.mmd.mode.allowedOvers[activeIndex];
		MatchMakingData.mmd.noOfOvers = selectedOvers;
		overNos.text = selectedOvers.ToString();
		
	}
	
	public void OnClickLeft()
	{
		// Lowered first, then clamped at 0, so pressing left at the first entry keeps it selected.
		if((activeIndex-=1)<0)
		{
			activeIndex=0;
		}
		
		Debug.Log("LeftPressed1111");
		
		selectedOvers 			= MatchMakingData.mmd.mode.allowedOvers[activeIndex];
		MatchMakingData.mmd.noOfOvers = selectedOvers;
		overNos.text = selectedOvers.ToString();
	}
}
