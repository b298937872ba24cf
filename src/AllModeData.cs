/*
 * Builds three static game-mode definitions when the component wakes, so any code can read them
 * through the static fields.
 */
using UnityEngine;

public class AllModeData : MonoBehaviour {

	public static Mode quickPlay;
	public static Mode t20;
	public static Mode oneDay;

	public static AllModeData amd;
	
	public void Awake() {
		amd = this;
		Initilise ();
	}

	
	public void Start ()
	{

	}

	// Use this for initialization
	public static void Initilise () {
		quickPlay = new Mode ();
		quickPlay.name = "QuickPlay";
		quickPlay.allowedOvers = new int[]{1,2,3,4,5,6,7,8};
		// defaultOverIndex is an index into allowedOvers: 5 here picks 6 overs, and 4 below picks
		// 20 for T20 and 50 for one-day.
		quickPlay.defaultOverIndex = 5;
		quickPlay.isBattingOnly = false;

		t20 = new Mode ();
		t20.name = "T20";
		t20.allowedOvers = new int[]{3,5,10,15,20};
		t20.defaultOverIndex = 4;
		t20.isBattingOnly = true;

		oneDay = new Mode ();
		oneDay.name = "One Day International";
		oneDay.allowedOvers = new int[]{5,10,20,30,50};
		oneDay.defaultOverIndex = 4;
		oneDay.isBattingOnly = true;
	
}
}
