/*
 * Sends play back to the first scene when no return-button handler exists, and hides one named
 * object on start.
 */
using UnityEngine;

public class AwakesAndLoads : MonoBehaviour {

	 void Awake () {
	
		// ReturnButtonHandeller.rbh being null means no handler is set, so scene index 0 is loaded
		// instead.
		if(ReturnButtonHandeller.rbh==null){
			Application.LoadLevel(0);
		}
	}
	
	 void Start () {
		 if(GameObject.Find("New Game Object")!=null){
			GameObject.Find("New Game Object").SetActive(false);
		 }
	}
}
