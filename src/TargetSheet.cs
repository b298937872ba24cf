/*
 * Fills the sheet's two labels from the first innings and tracks whether it is showing. show does
 * not activate targetSheetGo itself, while closeButton deactivates it.
 */
using UnityEngine;

/// <summary>
/// The target to chase in batting-only mode, on GameStateManager.targetSheetGo (inactive until shown).
/// </summary>
public class TargetSheet : MonoBehaviour
{
	public static TargetSheet ts;
	public bool isVisible;
	public UILabel scoredLabel;
	public UILabel targetLabel;

	void Awake()
	{
		ts = this;
	}

	public void show(string teamName, int runs, string overs, int wickets, string yourTeamName, int noOfOvers)
	{
		scoredLabel.text = teamName + " scored " + runs + "/" + wickets + " in " + overs + " overs";
		// The target is one more than the runs scored, so 150 scored gives "needs 151".
		targetLabel.text = yourTeamName + " needs " + (runs + 1) + " from " + noOfOvers + " overs";
		isVisible = true;
		Debug.Log("Target: " + scoredLabel.text + "; " + targetLabel.text);
	}

	public void closeButton()
	{
		GameStateManager.gsm.targetSheetGo.SetActive(false);
		isVisible = false;
		Debug.Log("Target sheet closed");
	}
}
