using UnityEngine;

/// <summary>
/// Left arrow on the stadium picker. The static i is the shared 1-based stadium index used by both
/// arrows.
/// </summary>
public class StadiumSL : MonoBehaviour {
	
	public GameObject stadium1;
	public GameObject stadium2;
	public GameObject stadium4;
	public GameObject stadium3;
	
	public static int i;
	
	// Use this for initialization
	void Start () {
		stadium1.SetActive (true);
		stadium2.SetActive (false);
		stadium3.SetActive (false);
		stadium4.SetActive (false);
		// Reset to 1 on start so both arrows begin on the first stadium.
		i = 1;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick()
	{
		// Stops at 1: pressing left on stadium 1 keeps it there.
		if (i>1)
		{
			i--;
		}
		
		// Exactly one stadium object is active for each value 1 to 4.
		if (i==1)
		{
			Debug.Log("left stadium1");
			stadium1.SetActive (true);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
		}
		if (i==2)
		{
			Debug.Log("left stadium2");
			stadium1.SetActive (false);
			stadium2.SetActive (true);
			stadium3.SetActive (false);
			stadium4.SetActive (false);
		}
		if (i==3)
		{
			Debug.Log("left stadium3");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (true);
			stadium4.SetActive (false);
		}
		if (i==4)
		{
			Debug.Log("left stadium4");
			stadium1.SetActive (false);
			stadium2.SetActive (false);
			stadium3.SetActive (false);
			stadium4.SetActive (true);
		}
	}
}
