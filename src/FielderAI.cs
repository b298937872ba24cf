using UnityEngine;

/// <summary>
/// One fielder's animation: its Animation needs the clips idleClip and runClip.
/// </summary>
public class FielderAI : MonoBehaviour
{
	public string idleClip = "idle";
	public string runClip = "run";

	public void playIdleAnimation()
	{
		GetComponent<Animation>().CrossFade(idleClip);
	}

	public void playRunAnimation()
	{
		GetComponent<Animation>().CrossFade(runClip);
	}
}
