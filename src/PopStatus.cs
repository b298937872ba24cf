using UnityEngine;

/// <summary>
/// The status banner shown before each ball; it hides itself after showTime seconds.
/// panel must not be this object, so that Update keeps running while it is hidden.
/// </summary>
public class PopStatus : MonoBehaviour
{
	public static PopStatus popStatus;
	public GameObject panel;
	public UILabel line1Label, line2Label, bannerLabel;
	public float showTime = 2f;
	float hideAt;

	void Awake()
	{
		popStatus = this;
	}

	void Update()
	{
		if (panel.activeSelf && Time.time >= hideAt)
			panel.SetActive(false);
	}

	public void pop(string line1, string line2, string banner)
	{
		line1Label.text = line1;
		line2Label.text = line2;
		bannerLabel.text = banner;
		panel.SetActive(true);
		hideAt = Time.time + showTime;
		Debug.Log("PopStatus: " + banner);
		if (line1 != string.Empty || line2 != string.Empty)
			Debug.Log("PopStatus: " + line1 + "/ " + line2);
	}
}
