/*
 * Sets the static GoToToss flag (already true after Start) and plays the toss animation when the
 * object is clicked.
 */
using UnityEngine;

public class GoToToss_Screen : MonoBehaviour {
	public static bool GoToToss;
	public Animation TossAnimation;
	
	void Start () {
		GoToToss=false;
		GoToToss=true;
	}
	
	void Update () {
		
	}
	void OnClick() {	
		Debug.Log("GO TO TOSS Clicked");
		GoToToss=true;
		
		TossAnimation.Play();
		
	}
}
