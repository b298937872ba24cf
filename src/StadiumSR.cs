using UnityEngine;

/// <summary>
/// Right arrow on the stadium picker; it steps StadiumSL.stadiumIndex, the index the left arrow also
/// uses.
/// </summary>
public class StadiumSR : MonoBehaviour {
	
	public GameObject stadium1;
	public GameObject stadium2;
	public GameObject stadium4;
	public GameObject stadium3;
	
	GameObject stadiumimage;
	Texture2D stadiumonscreen;
	
	// Use this for initialization
	void Start () {
		// Matches StadiumSL.Start so both arrows show stadium 1 initially.
		stadium1.SetActive (true);
		stadium2.SetActive (false);
		stadium3.SetActive (false);
		stadium4.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		{	
		// Stops at 4: pressing right on the last stadium keeps it there.
		if (StadiumSL.stadiumIndex < 4)
		{
			StadiumSL.stadiumIndex++;
		}
		
		// Only one of these blocks runs for stadiumIndex 1 to 4, activating just that stadium.
		if (StadiumSL.stadiumIndex == 1)
		{
			Debug.Log("left stadium1");
			stadium1.SetActive (true);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
		}
		if (StadiumSL.stadiumIndex == 2)
		{
			Debug.Log("left stadium2");
			stadium1.SetActive (false);
			stadium2.SetActive (true);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
			
		}
		if (StadiumSL.stadiumIndex == 3)
		{
			Debug.Log("left stadium3");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (true);
			stadium4.SetActive (false);
			
		}
		if (StadiumSL.stadiumIndex == 4)
		{
			Debug.Log("left stadium4");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (true);
			
		}
	}
	}
}
