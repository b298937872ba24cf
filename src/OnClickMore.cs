/*
 * On click, asks Neocortex to show its more-apps page.
 */
using UnityEngine;
using NeocortexData;

public class OnClickMore : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}
	
	void OnClick()
	{
		Debug.Log ("More clicked");
		
		Neocortex.showMoreAppsG ();
	}
}
