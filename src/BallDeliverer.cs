using UnityEngine;

/// <summary>
/// Moves a delivered ball itself, point to point: release, bounce, the batsman, the stumps, and on past
/// the keeper. Each point is reached exactly, so the batsman's and the stumps' triggers see the ball.
/// </summary>
public class BallDeliverer : MonoBehaviour {

	public static BallDeliverer bd;
	public Transform releasePoint;	// bowler's hand (0.6,2.1,-10)
	public Transform stumps;	// striker's stumps (0,0.375,10.8)
	public Transform keeper;	// (0,0,14)
	public float stumpsHalfWidth = 0.16f;	// half the stumps' width plus the ball's radius
	public float stumpsTop = 0.78f;	// the stumps' height plus the ball's radius
	public float risePerMetre = 0.1f;	// height the ball gains each metre after the bounce

	Vector3[] path;
	int next;
	Vector3 lastPosition;

	void Awake()
	{
		bd = this;
	}

	public void setBallToDeliver(BallChar ball)
	{
		BallInformationHolder.ballInfo.ballchar = ball;
	}

	/// <summary>The bounce point of a ball that ends at line (x from the stumps) after its turn.</summary>
	public Vector3 bounceFor(float line, float lengthBeforeStumps, float spinSwing)
	{
		Vector3 from = releasePoint.position;
		float z = stumps.position.z - lengthBeforeStumps;
		float x = from.x + (stumps.position.x + line - spinSwing - from.x) * (z - from.z) / (stumps.position.z - from.z);
		return new Vector3(x, 0, z);
	}

	public void deliverBall()
	{
		BallChar bc = BallInformationHolder.ballInfo.ballchar;
		Vector3 from = bc.balledFrom;
		Vector3 bounce = bc.bouncePosition;
		float stumpsZ = stumps.position.z;
		float afterBounce = stumpsZ - bounce.z;
		float slope = (bounce.x - from.x) / (bounce.z - from.z);
		Vector3 atStumps = new Vector3(bounce.x + slope * afterBounce + bc.spinSwingValue, risePerMetre * afterBounce, stumpsZ);
		float batZ = BattingUIControls.instance.batmansTrans.position.z;
		Vector3 atBat = Vector3.Lerp(bounce, atStumps, (batZ - bounce.z) / afterBounce);
		Vector3 end = atStumps + (atStumps - bounce) * ((keeper.position.z + 6 - stumpsZ) / afterBounce);
		bc.positionNextToStumps = atStumps;
		bc.wouldHitWicketIfContinued = Mathf.Abs(atStumps.x - stumps.position.x) < stumpsHalfWidth && atStumps.y < stumpsTop;
		path = new Vector3[] { bounce, atBat, atStumps, end };
		next = 0;

		Wicket.wicket.wicketHit = false;
		BatsmanColliderBody.bcb.isHit = false;
		BallInformationHolder.ballInfo.resetRigidBall();
		BallInformationHolder.ballInfo.myTransform.position = from;
		lastPosition = from;

		// How long until the ball is where a shot is timed best, so a player can time it.
		float idealZ = batZ - BattingTrigger.bt.idealDistance;
		float toIdeal = idealZ <= bounce.z
			? Vector3.Distance(from, bounce) * (idealZ - from.z) / (bounce.z - from.z)
			: Vector3.Distance(from, bounce) + Vector3.Distance(bounce, atStumps) * (idealZ - bounce.z) / afterBounce;
		Debug.Log("Ball released at " + bc.speed.ToString("0.0") + " m/s: play the shot in " + (toIdeal / bc.speed).ToString("0.00") + " s");
	}

	void Update()
	{
		if(path == null)
			return;
		Transform ball = BallInformationHolder.ballInfo.myTransform;
		// Struck by the bat, or moved by someone else (the keeper parks it): the delivery is over.
		if(BallInformationHolder.ballInfo.ballchar.isStruckByBat || ball.position != lastPosition)
		{
			path = null;
			return;
		}
		ball.position = Vector3.MoveTowards(ball.position, path[next], BallInformationHolder.ballInfo.ballchar.speed * Time.deltaTime);
		lastPosition = ball.position;
		if(ball.position == path[next] && ++next == path.Length)
			path = null;
	}
}
