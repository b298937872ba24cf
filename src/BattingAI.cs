using UnityEngine;

/// <summary>
/// The computer's batting: a shot for each ball by its line, timed well more often on slower, wider
/// bowling and by the difficulty's aiBattingSkill.
/// </summary>
public class BattingAI : MonoBehaviour {

	public static BattingAI btAI;

	static readonly Vector3[] directions = { SHOT_DIRECTIONS.SQUARE_CUT, SHOT_DIRECTIONS.COVER_DRIVE, SHOT_DIRECTIONS.OFF_DRIVE,
		SHOT_DIRECTIONS.STRAIGHT, SHOT_DIRECTIONS.ON_DRIVE, SHOT_DIRECTIONS.PULL, SHOT_DIRECTIONS.HOOK };
	static readonly string[] names = { SHORT_NAMES.SQUARE_CUT, SHORT_NAMES.COVER_DRIVE, SHORT_NAMES.OFF_DRIVE,
		SHORT_NAMES.STRAIGHT, SHORT_NAMES.ON_DRIVE, SHORT_NAMES.PULL, SHORT_NAMES.HOOK };

	BattingShotChar shot;
	bool timedWell;

	void Awake()
	{
		btAI = this;
	}

	/// <summary>Called as the ball is bowled: picks this ball's shot.</summary>
	public void resetShotAvailability()
	{
		shot = null;
		if(!GameStateManager.gsm.isBattingAIOn)
			return;
		BallChar bc = BallInformationHolder.ballInfo.ballchar;
		float x = bc.positionNextToStumps.x;
		// Off side (-x): square cut, cover or off drive; leg side: on drive, pull or hook; else around straight.
		int i = x < -0.2f ? Random.Range(0, 3) : (x > 0.2f ? Random.Range(4, 7) : Random.Range(2, 5));
		float chance = MatchMakingData.mmd.difficultyMode.aiBattingSkill - (bc.speed - 25f) * 0.01f - (bc.wouldHitWicketIfContinued ? 0.05f : 0f);
		timedWell = Random.value < chance;
		shot = new BattingShotChar();
		shot.shotDirection = directions[i];
		shot.shotName = names[i];
		// He shuffles across his crease: in line the pad may be hit (lbw), else a miss may be bowled.
		shot.batsmanPosition = BattingUIControls.instance.batmansTrans.position + Vector3.right * Random.Range(-0.4f, 0.1f);
	}

	void Update()
	{
		STATES s = GameStateManager.gsm.CurrentState;
		if(shot != null && (s == STATES.BOWLER_BALLED || s == STATES.BATSMAN_TRIGGER))
			BattingUIControls.instance.positionBatsmanForAI(shot);
	}

	/// <summary>The shot for the ball now reaching the batsman (BattingTrigger asks once a ball).</summary>
	public BattingShotChar getShot()
	{
		if(shot == null)
			return null;
		float window = BattingTrigger.bt.timingWindow;
		float late = timedWell ? Random.Range(-0.5f, 0.5f) * window : (Random.value < 0.5f ? -1f : 1f) * Random.Range(0.7f, 1.6f) * window;
		Vector3 ball = BallInformationHolder.ballInfo.myTransform.position;
		ball.z = BattingUIControls.instance.batmansTrans.position.z - BattingTrigger.bt.idealDistance + late;
		shot.ballPosWhenShotStarted = ball;
		BattingUIControls.instance.playAnimForAI(shot);
		return shot;
	}
}
