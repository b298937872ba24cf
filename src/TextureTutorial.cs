using UnityEngine;

/// <summary>
/// The controls tutorial shown after the first walk-in; a tap closes it.
/// </summary>
public class TextureTutorial : MonoBehaviour
{
	public static TextureTutorial tt;
	public GameObject panel;

	void Awake()
	{
		tt = this;
	}

	public void Show()
	{
		panel.SetActive(true);
		Debug.Log("Tutorial shown: tap to play");
	}

	public void checkForTapUpdate()
	{
		if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began))
		{
			panel.SetActive(false);
			Debug.Log("Tutorial closed");
			GameStateManager.gsm.changeState_Tutorial_ControlsReady();
		}
	}
}
