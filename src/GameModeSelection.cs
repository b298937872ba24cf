/*
 * Toggles the match mode between "Batting Only" (index 0) and "Complete" (index 1). It writes the
 * flag into MatchMakingData and marks the label dirty so it redraws. Every enable resets the mode
 * to batting only.
 */
using UnityEngine;

public class GameModeSelection : MonoBehaviour {

	public static GameModeSelection gms;
	public UILabel modeName;
	public int activeIndex;
	void Awake()
	{
		gms = this;
	}
	public void Start () {
		Debug.Log("Over Selection Start");
		activeIndex = 0; 
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly?"Batting Only":"Complete";
		modeName.SetDirty();
	}

	void OnEnable () {
		Debug.Log("GameMode Selection Enabled");
		activeIndex = 0;
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly?"Batting Only":"Complete";
		modeName.SetDirty();
	}
	
	public void OnClickRight()
	{	
		// Only two modes exist, so both buttons wrap: right from 1 goes to 0, and left from 0 goes
		// to 1.
		activeIndex ++;
		if(activeIndex > 1)
		{
			activeIndex = 0;
		}
		Debug.Log("RightPressed1111");
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly?"Batting Only":"Complete";
		modeName.SetDirty();
	}
	
	public void OnClickLeft(){	
		activeIndex --;
		if( activeIndex <0){
			activeIndex = 1;
		}
		Debug.Log("LeftPressed1111");
		MatchMakingData.mmd.mode.isBattingOnly = activeIndex == 0;
		modeName.text = MatchMakingData.mmd.mode.isBattingOnly?"Batting Only":"Complete";
		modeName.SetDirty();
	}
}
