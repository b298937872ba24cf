using UnityEngine;

/// <summary>
/// In scene 0: moves on to the menu once jsonCalls has read the player and team files.
/// </summary>
public class LoadMenuScene : MonoBehaviour
{
	void Update()
	{
		if (jsonCalls.instance != null && jsonCalls.instance.pObj.results != null && jsonCalls.instance.tObj.results != null)
		{
			enabled = false;
			Application.LoadLevel("MenuScene");
		}
	}
}
