using UnityEngine;

/// <summary>
/// Raises a previous-over flag for a poller; reset on Start.
/// </summary>
public class OversLeft : MonoBehaviour {
	
	public static bool overL;
	
	// Use this for initialization
	void Start () {
		
		overL=false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Debug.Log(" Previous Over");
		overL=true;
	}
}
