/*
 * Exposes a public MatchMakingData field; its Awake and Update bodies are empty.
 */
using UnityEngine;

public class testingClass : MonoBehaviour {

	public MatchMakingData mmd;

	void Awake () {
	}
	
	void Update () {
	
	}
}
