/*
 * Sets a static flag that ManageScenesinMenu polls to hide its squad screens, then loads GameWorld
 * additively.
 */
using UnityEngine;

public class JumptoMatch : MonoBehaviour {
	
	public static bool jumpToMatch;
	
	// Use this for initialization
	void Start () {
	
		jumpToMatch = false;
		
	}
	
	void OnClick()
	{
		Debug.Log("jump to match Clicked");
		jumpToMatch = true;
		Application.LoadLevelAdditive("GameWorld");
	}
}
