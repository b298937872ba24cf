/*
 * Touch half of the paired swipe/touch toggle; touch counts as on whenever the shared swipe
 * preference is off.
 */
using UnityEngine;

public class OncheckTouch : MonoBehaviour {
	
	public OnCheckSwipe swipeControl;
	
	public string touchOnSpriteName;
	public string touchOffSpriteName;
	
	UISprite touchSprite;
	
	// Use this for initialization
	void Start () 
	{
		touchSprite = GetComponent<UISprite>();
		touchSprite.spriteName = !Prefences.p.IsSwipeActive() ? touchOnSpriteName : touchOffSpriteName;
		touchSprite.SetDirty();
	}
	
	void OnClick()
	{
		Debug.Log("touch Clicked");
		
		setTouchState(true);
		swipeControl.setSwipeState(false);
	}
	
	public void setTouchState(bool state)
	{
		// Touch is stored as the inverse of swipe: setTouchState(true) saves swipe off, and
		// setTouchState(false) saves swipe on.
		Prefences.p.setSwipe(!state);
		touchSprite.spriteName = !Prefences.p.IsSwipeActive() ? touchOnSpriteName : touchOffSpriteName;
		touchSprite.SetDirty();
	}
	
}
