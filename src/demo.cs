/*
 * Test component whose public methods call the Neocortex ad hooks with the MainMenu placement,
 * while the private handlers only log interstitial and banner events, with any error text.
 */
using UnityEngine;
using System.Collections.Generic;

public class demo : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void init(){
		 Dictionary<string, string> parameters = new Dictionary<string,string>();
      	 parameters.Add("hi", "hello2");
	}
	
	public void banner(){
        // Calls the game-over hook rather than the main-menu one, though the placement passed is
        // still MainMenu.
        NeocortexData.Neocortex.onGameoverG (NeocortexData.Neocortex.AdPlacement.MainMenu);
	}
	
	public void Full(){
		// Calls the main-menu hook with the same MainMenu placement.
		NeocortexData.Neocortex.onMainMenuG(NeocortexData.Neocortex.AdPlacement.MainMenu);
	}
	
	private void onInterstitialLoadedEvent()
    {
        Debug.Log("onInterstitialLoadedEvent");
        
    }
    private void onInterstitialFailedEvent(string err)
    {
        // The error text is appended straight after the event name, with no separator.
        Debug.Log("onInterstitialFailedEvent"+err);
        
    }
    private void onShowInterstitialScreenEvent()
    {
        Debug.Log("onShowInterstitialScreenEvent");
        
    }
	private void onBannerRequestSucceededEvent()
    {
        Debug.Log("onBannerRequestSucceededEvent");
    }
    private void onBannerRequestFailedEvent(string err)
    {
        Debug.Log("onBannerRequestFailedEvent"+err);
    }
	public void remove(){
		Dictionary<string, string> parameters = new Dictionary<string,string>();
      	 parameters.Add("hi", "q");
	}
}
