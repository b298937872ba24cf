using UnityEngine;

/// <summary>
/// The nine fielders (fielders, or the objects Fielder1..Fielder9, each with a FielderAI). For a hit
/// ball the best placed one runs to where he can meet it: taken before the bounce and under catchHeight
/// it is caught; after the bounce (or at rest) he gathers it and throws it into the keeper's trigger.
/// </summary>
public class FielderManager : MonoBehaviour
{
	public static FielderManager fm;
	public Transform[] fielders;
	public float runSpeed = 7f;
	public float throwSpeed = 30f;
	public float reach = 1.5f;
	public float catchHeight = 2.5f;
	public float maxGatherDistance = 80f;
	Vector3[] homes;
	Transform chaser;
	bool throwing;

	void Awake()
	{
		fm = this;
		if (fielders == null || fielders.Length == 0)
		{
			fielders = new Transform[9];
			for (int i = 0; i < 9; i++)
				fielders[i] = GameObject.Find("Fielder" + (i + 1)).transform;
		}
		homes = new Vector3[fielders.Length];
		for (int i = 0; i < fielders.Length; i++)
			homes[i] = fielders[i].position;
	}

	public void refreshPositions()
	{
		throwing = false;
		for (int i = 0; i < fielders.Length; i++)
		{
			fielders[i].position = homes[i];
			fielders[i].GetComponent<FielderAI>().playIdleAnimation();
		}
	}

	public void startUpdate()
	{
		float best = float.MaxValue;
		foreach (Transform f in fielders)
		{
			float time;
			intercept(f.position, out time);
			if (time < best)
			{
				best = time;
				chaser = f;
			}
		}
		Fielderfollowball.ffd.closest = chaser.gameObject;
		chaser.GetComponent<FielderAI>().playRunAnimation();
		Debug.Log(chaser.name + " chases the ball");
	}

	public void FielderUpdate()
	{
		Transform ball = BallInformationHolder.ballInfo.myTransform;
		Rigidbody body = ball.GetComponent<Rigidbody>();
		float time;
		chaser.position = Vector3.MoveTowards(chaser.position, intercept(chaser.position, out time), runSpeed * Time.deltaTime);
		Vector3 gap = ball.position - chaser.position;
		gap.y = 0;
		if (gap.magnitude > reach || ball.position.y > catchHeight)
			return;
		BallChar bc = BallInformationHolder.ballInfo.ballchar;
		if (!bc.hasBounced)
		{
			// A catch off a no-ball or a free hit is not out, but the ball is dead in his hands.
			bc.isWicket = !bc.isNoBall && !bc.isFreeHit;
			bc.outType = OUT_TYPE.CATCH;
			hold(body);
			Running.r.HideUI();
			SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.FielderCatch);
			Debug.Log("Caught by " + chaser.name);
			GameStateManager.gsm.changeState_BallHittedTraveling_Umpire();
			return;
		}
		Vector3 flat = ball.position;
		flat.y = 0;
		// Near the rope a moving ball is left to the boundary check.
		if (flat.magnitude > maxGatherDistance && body.velocity.magnitude > 1)
			return;
		hold(body);
		throwing = true;
		Debug.Log(chaser.name + " gathers and throws to the keeper");
		GameStateManager.gsm.changeState_BallHittedTravelling_BallTravellingBack();
	}

	void Update()
	{
		// The throw flies straight into the keeper's trigger, which takes it from there.
		if (throwing && GameStateManager.gsm.CurrentState == STATES.BALL_TRAVELLING_BACK)
		{
			Transform ball = BallInformationHolder.ballInfo.myTransform;
			ball.position = Vector3.MoveTowards(ball.position, WicketKeeperTrigger.wk.transform.position, throwSpeed * Time.deltaTime);
		}
	}

	// Seconds until the ball can be back at the keeper: the chaser reaching it, then his throw.
	public float returnTime()
	{
		float time;
		Vector3 q = intercept(chaser.position, out time);
		return time + Vector3.Distance(q, WicketKeeperTrigger.wk.transform.position) / throwSpeed;
	}

	void hold(Rigidbody body)
	{
		body.velocity = Vector3.zero;
		body.isKinematic = true;
		body.transform.position = chaser.position + Vector3.up * 1.5f;
		chaser.GetComponent<FielderAI>().playIdleAnimation();
	}

	// The first point of the ball's flight, low enough to take, that a fielder at from can reach in time.
	Vector3 intercept(Vector3 from, out float time)
	{
		Transform ball = BallInformationHolder.ballInfo.myTransform;
		Vector3 p = ball.position;
		Vector3 v = ball.GetComponent<Rigidbody>().velocity;
		Vector3 q = p;
		float gap = 0;
		for (time = 0; time < 6; time += 0.1f)
		{
			q = new Vector3(p.x + v.x * time, from.y, p.z + v.z * time);
			gap = Vector3.Distance(q, from);
			if (p.y + v.y * time - 4.9f * time * time <= catchHeight && gap <= runSpeed * time + reach)
				break;
		}
		// Out of reach for 6 s: the nearest to where the ball is then.
		if (time >= 6)
			time += gap / runSpeed;
		return q;
	}
}
