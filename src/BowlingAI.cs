using UnityEngine;

/// <summary>
/// The computer's bowling: line, length, swing or spin and speed by the difficulty; now and then a no-ball.
/// </summary>
public class BowlingAI : MonoBehaviour {

	public static BowlingAI bAI;
	public float minSpeed = 26f, maxSpeed = 31f;	// taken from the difficulty at Start

	public static readonly string[] lengthNames = { "full", "good length", "short" };
	public static readonly float[] lengthBeforeStumps = { 3.5f, 7f, 11f };

	void Awake()
	{
		bAI = this;
	}

	void Start()
	{
		minSpeed = MatchMakingData.mmd.difficultyMode.minSpeed;
		maxSpeed = MatchMakingData.mmd.difficultyMode.maxSpeed;
	}

	public static BallChar generateBall()
	{
		DifficultyMode dm = MatchMakingData.mmd.difficultyMode;
		// Pace in even overs, spin in odd ones.
		BallType type = OverManager.ovm.currentInnings.oversPlayed % 2 == 0 ? BallType.SWING : BallType.SPIN;
		int length = 1;
		float line = Random.Range(-0.3f, 0.1f);
		if(Random.value > dm.bowlingAccuracy)
		{
			length = Random.Range(0, 3);
			line = Random.Range(-1.1f, 0.7f);
		}
		BallChar bc = makeBall(length, line, type);
		if(Random.value < dm.noBallChance)
		{
			bc.isNoBall = true;
			Debug.Log("Bowler overstepped: no ball");
		}
		return bc;
	}

	/// <summary>A ball of that length and type ending at line (x from the stumps), at a speed in the difficulty's range.</summary>
	public static BallChar makeBall(int length, float line, BallType type)
	{
		DifficultyMode dm = MatchMakingData.mmd.difficultyMode;
		float speed = Random.Range(dm.minSpeed, dm.maxSpeed);
		float turn = Random.Range(-0.3f, 0.3f);
		if(type == BallType.SPIN)
		{
			speed *= 0.7f;
			turn = Random.Range(-0.5f, 0.5f);
		}
		Vector3 bounce = BallDeliverer.bd.bounceFor(line, lengthBeforeStumps[length], turn);
		Debug.Log("Bowler: " + lengthNames[length] + " " + (type == BallType.SPIN ? "spin" : "swing") + " " + Mathf.RoundToInt(speed) + " m/s");
		return OverManager.ovm.currentInnings.getNextBall(BallDeliverer.bd.releasePoint.position, bounce, type, turn, speed);
	}
}
