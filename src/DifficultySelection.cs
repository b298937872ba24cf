/*
 * Steps through AllDifficultyMode's list with left and right buttons. Each change is written
 * straight into MatchMakingData and the label. Every time the screen is enabled, the choice resets
 * to the default index. Unlike the game-mode selector, the index stops at either end instead of
 * wrapping.
 */
using UnityEngine;
using NeocortexData;

public class DifficultySelection : MonoBehaviour {
	
	public static DifficultySelection dsp;
	public UILabel difficultyName;

	public int[] allowedDifficulties;
	public DifficultyMode selectedDifficulty;
	public int activeIndex;
	
	void Awake(){
		dsp = this;
	}
	
	public void Start () {
		Debug.Log("Difficulty Selection Start");
		activeIndex = AllDifficultyMode.defaultDifficultyIndex ;
		selectedDifficulty = AllDifficultyMode.allDifficultyModes[activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
	/// <summary>
	/// Runs each time the screen is shown, so a choice made on an earlier visit is replaced by the
	/// default.
	/// </summary>
	private void OnEnable () {
		Debug.Log("Difficulty Selection Enabled");
		activeIndex = AllDifficultyMode.defaultDifficultyIndex ;
		selectedDifficulty = AllDifficultyMode.allDifficultyModes[activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
	
	public void OnClickRight()
	{	
		activeIndex ++;
		// Clamps at the last mode, so pressing right at the end keeps the same difficulty.
		if(activeIndex > AllDifficultyMode.allDifficultyModes.Length-1)
		{
			activeIndex = AllDifficultyMode.allDifficultyModes.Length-1;
		}
		Debug.Log("RightPressed1111");
		selectedDifficulty = AllDifficultyMode.allDifficultyModes[activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
	
	public void OnClickLeft(){	
		activeIndex --;
		// Clamps at the first mode instead of wrapping.
		if( activeIndex < 0){
			activeIndex = 0;
		}
		Debug.Log("LeftPressed1111");
		selectedDifficulty = AllDifficultyMode.allDifficultyModes[activeIndex];
		MatchMakingData.mmd.difficultyMode = selectedDifficulty;
		difficultyName.text = selectedDifficulty.modeName;
	}
	
}
