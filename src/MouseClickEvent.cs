/*
 * On click, opens the app link of the entry MoreApp is currently showing, read through its static
 * instance.
 */
using UnityEngine;

public class MouseClickEvent : MonoBehaviour {
	string URL;
	public void setURL(string url){
		URL = url;
	}

	void OnClick(){
		Debug.Log ("Yes Mouse Clicked");
		Application.OpenURL (MoreApp.instance.robj.AppData[MoreApp.instance.tempCount].app_url);
	}

}
