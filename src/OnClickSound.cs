using UnityEngine;

/// <summary>
/// Click handler that only logs; sound toggling is done in ManageScenesinMenu.
/// </summary>
public class OnClickSound : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log("Sound Clicked");
	}
}
