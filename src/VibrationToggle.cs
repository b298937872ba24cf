/*
 * Button that flips the saved vibration setting in Prefences.p, shows OnTexture or OffTexture on
 * its UISprite to match, and vibrates once when switched on.
 */
using UnityEngine;

public class VibrationToggle : MonoBehaviour
{
	public string OffTexture;
	public string OnTexture;
	
	private UISprite btnImage;
	
	private void Start()
	{
		// btnImage is only assigned here, so OnClick needs Start to have run first.
		btnImage = GetComponent<UISprite>();
		btnImage.spriteName = Prefences.p.IsVibrationActive() ? OnTexture : OffTexture;
		btnImage.SetDirty();
	}
	
	private void OnClick()
	{
		Prefences.p.setVibration(!Prefences.p.IsVibrationActive());
		btnImage.spriteName = Prefences.p.IsVibrationActive() ? OnTexture : OffTexture;
		btnImage.SetDirty();
		PlayerPrefs.SetInt("vib",1);
		if (Prefences.p.IsVibrationActive())
		{
				Handheld.Vibrate();
				Debug.Log ("within condition");
				PlayerPrefs.SetInt("vib",0);
		}
		Debug.Log("vibration Button");

	}	
}
