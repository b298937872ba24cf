using UnityEngine;

/// <summary>
/// Raises a next-over flag for a poller; reset on Start.
/// </summary>
public class OversRight : MonoBehaviour {
	
	public static bool overR;
	
	// Use this for initialization
	void Start () {
		
		overR=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log(" Next Over");
		overR=true;
	}
}
