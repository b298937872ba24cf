using UnityEngine;

/// <summary>
/// The toss screen: steps the overs within allowedOvers on the OversLeft/OversRight flags and records
/// who bats first.
/// </summary>
public class TossScene : MonoBehaviour
{
	public static TossScene ts;
	public int[] allowedOvers;
	public int selectedOvers;
	public int activeIndex;
	public UILabel overNos;

	void Awake()
	{
		ts = this;
	}

	void Update()
	{
		// The menu sets selectedOvers as the screen opens (and again on Toss); the steps start from it.
		activeIndex = System.Array.IndexOf(allowedOvers, selectedOvers);
		if (OversLeft.overL)
		{
			OversLeft.overL = false;
			activeIndex = Mathf.Max(activeIndex - 1, 0);
			selectedOvers = allowedOvers[activeIndex];
		}
		if (OversRight.overR)
		{
			OversRight.overR = false;
			activeIndex = Mathf.Min(activeIndex + 1, allowedOvers.Length - 1);
			selectedOvers = allowedOvers[activeIndex];
		}
		MatchMakingData.mmd.noOfOvers = selectedOvers;
		overNos.text = selectedOvers.ToString();
	}

	public void onClickBowling()
	{
		Debug.Log("Bowling Selected");
		OnClickBowling.bowling_selected = true;
		MatchMakingData.mmd.userBatsFirst = false;
	}
}
