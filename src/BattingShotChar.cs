using UnityEngine;

/// <summary>
/// One shot: its direction and name, the timing shift of its kind, where the batsman stood and where
/// the ball was when it was played.
/// </summary>
public class BattingShotChar
{
	public Vector3 shotDirection;
	public string shotName;
	public float shotTimingAdjustmentValue;
	public Vector3 batsmanPosition;
	public Vector3 ballPosWhenShotStarted;
	public bool isPowerHit;
}
