using UnityEngine;

/// <summary>
/// On click, opens the app_url of the AppData entry at MoreApp.instance.tempCount.
/// </summary>
public class onclickcross : MonoBehaviour 
{
	public void OnClick()
	{
		Debug.Log ("OnClick CrossPromo");
		Application.OpenURL (MoreApp.instance.robj.AppData[MoreApp.instance.tempCount].app_url);
	}
}
