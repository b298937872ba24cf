/*
 * Swaps this object's UISprite between two sprite names by a boolean and marks it dirty.
 */
using UnityEngine;

public class SpriteTextureSwitcher : MonoBehaviour {
	public string OffTexture;
	public string OnTexture;
	
	UISprite btnImage ;

	public void setState(bool state)
	{
		btnImage = GetComponent<UISprite>();
		
		btnImage.spriteName = state ? OnTexture : OffTexture;
		btnImage.SetDirty();
	}

}
