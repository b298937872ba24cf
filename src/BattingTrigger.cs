using UnityEngine;

/// <summary>
/// The ball reaching the batsman: takes the player's or the AI's shot, judges its timing and strikes
/// the ball, or lets it go on past (a miss).
/// </summary>
public class BattingTrigger : MonoBehaviour {

	public static BattingTrigger bt;
	public float triggerDistance = 1.2f;	// the shot is due once the ball is this close in z
	public float idealDistance = 5f;	// ball this far before the batsman when the shot is played: perfect
	public float timingWindow = 4f;	// metres either side of the ideal that still hit

	bool shotPlayed;

	void Awake()
	{
		bt = this;
	}

	void Update()
	{
		if(GameStateManager.gsm.CurrentState != STATES.BOWLER_BALLED)
			return;
		shotPlayed = false;
		if(BallInformationHolder.ballInfo.myTransform.position.z > BattingUIControls.instance.batmansTrans.position.z - triggerDistance)
			GameStateManager.gsm.changeState_bowlerBalled_battingTrigger();
	}

	public void battingTriggerUpdate(bool isBattingAIOn, bool isBattingUIOn)
	{
		BallChar bc = BallInformationHolder.ballInfo.ballchar;
		if(!shotPlayed)
		{
			BattingShotChar shot = null;
			if(isBattingUIOn && BattingUIControls.instance.isShotAvailable)
				shot = BattingUIControls.instance.getBattingShot();
			else if(isBattingAIOn)
				shot = BattingAI.btAI.getShot();
			if(shot != null)
			{
				shotPlayed = true;
				playShot(bc, shot);
			}
		}
		if(bc.isStruckByBat)
		{
			GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
		}
		else if(BallInformationHolder.ballInfo.myTransform.position.z > BallDeliverer.bd.stumps.position.z + 0.1f)
		{
			if(!shotPlayed)
				Debug.Log("Missed: no shot");
			bc.isHitByLeg = BatsmanColliderBody.bcb.isHit;
			GameStateManager.gsm.changeState_battingTrigger_BatsmanReactionComplete();
		}
	}

	void playShot(BallChar bc, BattingShotChar shot)
	{
		float ideal = BattingUIControls.instance.batmansTrans.position.z - idealDistance;
		float off = shot.ballPosWhenShotStarted.z + shot.shotTimingAdjustmentValue - ideal;
		float timing = 1 - Mathf.Abs(off) / timingWindow;
		if(timing < 0)
		{
			Debug.Log("Missed: " + shot.shotName + (off < 0 ? " too early" : " too late"));
			return;
		}
		// Lofted: power hits and the special shots; the rest are kept low.
		bool lofted = shot.shotName == SHORT_NAMES.HELICOPTER || shot.shotName == SHORT_NAMES.UPPER_CUT || shot.shotName == SHORT_NAMES.SCOOP;
		float speed = 20f + 20f * timing;
		float loft = 2f + 4f * timing;
		if(shot.isPowerHit)
		{
			speed = 35f + 10f * timing;
			loft = 11f + 2f * timing;
		}
		else if(lofted)
		{
			speed = 25f + 15f * timing;
			loft = 10f + 2f * timing;
		}
		bc.isStruckByBat = true;
		bc.isPowerBall = shot.isPowerHit;
		Rigidbody rb = BallInformationHolder.ballInfo.GetComponent<Rigidbody>();
		rb.isKinematic = false;
		rb.useGravity = true;
		rb.velocity = shot.shotDirection.normalized * speed + Vector3.up * loft;
		SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.BatHit);
		Debug.Log("Shot: " + shot.shotName + (shot.isPowerHit ? " (power hit)" : "") + " timed " + timing.ToString("0.0"));
	}
}
