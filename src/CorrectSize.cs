/*
 * Once at Start, rescales the GUITexture's pixel inset from an 800×480 layout to the real screen,
 * so (10,20,100,50) becomes (20,40,200,100) at 1600×960.
 */
using UnityEngine;

public class CorrectSize : MonoBehaviour {
	void Start () {
		GUITexture gt = this.GetComponent<GUITexture>();
		gt.pixelInset = new Rect(gt.pixelInset.x*Screen.width/800,
		                         gt.pixelInset.y*Screen.height/480,
		                         gt.pixelInset.width*Screen.width/800,
		                         gt.pixelInset.height*Screen.height/480);
	}
}
