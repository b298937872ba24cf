using UnityEngine;

/// <summary>
/// The striker's stumps (a trigger box). wicketHit is cleared by BallDeliverer for each delivery.
/// </summary>
public class Wicket : MonoBehaviour {

	public static Wicket wicket;
	public bool wicketHit;

	void Awake()
	{
		wicket = this;
	}

	void OnTriggerEnter(Collider c)
	{
		if(c.gameObject.tag == "ball")
		{
			wicketHit = true;
			Debug.Log("Stumps hit");
		}
	}
}
