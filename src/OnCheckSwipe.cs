/*
 * Swipe half of a paired swipe/touch control toggle: both buttons write one shared swipe
 * preference and show on or off sprites from it.
 */
using UnityEngine;

public class OnCheckSwipe : MonoBehaviour {
	
	public OncheckTouch touchControl;
	
	public string swipeOnSpriteName;
	public string swipeOffSpriteName;
	
	UISprite swipeSprite;
	
	// Use this for initialization
	void Start () 
	{
		swipeSprite = GetComponent<UISprite>();
		swipeSprite.spriteName = Prefences.p.IsSwipeActive() ? swipeOnSpriteName : swipeOffSpriteName;
		swipeSprite.SetDirty();
	}
	
	void OnClick()
	{
		Debug.Log("Swipe Clicked");
		
		// Turning touch off on the partner writes setSwipe(true) again, so both calls leave swipe
		// on.
		setSwipeState(true);
		touchControl.setTouchState(false);
	}
	
	public void setSwipeState(bool state)
	{
		Prefences.p.setSwipe(state);
		swipeSprite.spriteName = Prefences.p.IsSwipeActive() ? swipeOnSpriteName : swipeOffSpriteName;
		swipeSprite.SetDirty();
	}
	
}
