using UnityEngine;

/// <summary>
/// Left arrow on the stadium picker. The static stadiumIndex is the shared 1-based index used by both
/// arrows.
/// </summary>
public class StadiumSL : MonoBehaviour {
	
	public GameObject stadium1;
	public GameObject stadium2;
	public GameObject stadium4;
	public GameObject stadium3;
	
	public static int stadiumIndex;
	
	// Use this for initialization
	void Start () {
		stadium1.SetActive (true);
		stadium2.SetActive (false);
		stadium3.SetActive (false);
		stadium4.SetActive (false);
		// Reset to 1 on start so both arrows begin on the first stadium.
		stadiumIndex = 1;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick()
	{
		// Stops at 1: pressing left on stadium 1 keeps it there.
		if (stadiumIndex>1)
		{
			stadiumIndex--;
		}
		
		// Exactly one stadium object is active for each value 1 to 4.
		if (stadiumIndex==1)
		{
			Debug.Log("left stadium1");
			stadium1.SetActive (true);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
		}
		if (stadiumIndex==2)
		{
			Debug.Log("left stadium2");
			stadium1.SetActive (false);
			stadium2.SetActive (true);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
		}
		if (stadiumIndex==3)
		{
			Debug.Log("left stadium3");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (true);
			stadium4.SetActive (false);
		}
		if (stadiumIndex==4)
		{
			Debug.Log("left stadium4");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (true);
		}
	}
}
