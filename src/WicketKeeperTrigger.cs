/*
 * Handles the ball reaching the wicket keeper and decides the delivery's outcome from the current
 * game state. For a ball the batsman missed, it rules wide, bowled, or neither, then calls the
 * umpire state after half a second. For a slow, unbounced hit, it records a keeper catch. For a
 * throw coming back while the batsmen are running, it records a run out. In each case the ball is
 * parked off-field at (-30,-20,-20). updateKeeper is called separately to shift the keeper toward
 * the ball.
 */
using UnityEngine;
using System.Collections;

public class WicketKeeperTrigger : MonoBehaviour 
{
	public Animation keeperAnimation;
	private string keeperCatchAnim = "keeperCatch";
	private string keeperDiveCatchAnim = "keeperDiveCatch";
	private string keeperIdleAnim = "keeperIdle";
	private string keeperStumpingAnim = "keeperStumping";
	public static  WicketKeeperTrigger wk;

	public float wideWidth;
	public Transform wicketKeeper;
	/// <summary>
	/// Found by tag at Start, so a ball tagged "ball" must exist in the scene by then.
	/// </summary>
	private Transform ball;
	
	void Awake () 
	{
		wk=this;
	}
	void Start () 
	{
		ball = GameObject.FindGameObjectWithTag("ball").transform;
		ballInfo = ball.GetComponent<BallInformationHolder>();
	}

	public Transform WideLeft;
	public Transform WideRight;
	public Transform rightStumpPosition;
	BallInformationHolder ballInfo;
	public Transform indicatorsForTesting;
	
	/// <summary>
	/// On BATSMAN_TRIGGER, moves the keeper to the x midway between the ball and this trigger. With
	/// the ball at x 2 and the trigger at 0, the keeper goes to 1.
	/// </summary>
	public void updateKeeper(STATES state) {
		switch(state){
		case STATES.BATSMAN_TRIGGER:
			Vector3 pos = wicketKeeper.position;
			pos.x = (ballInfo.transform.position.x - transform.position.x)/2 + transform.position.x;
			wicketKeeper.transform.position = pos;
			break;
		case STATES.BATSMAN_REACTION_COMPLETE:
			break;
		}
	}

	void OnTriggerEnter(Collider other) {
		Debug.Log("WicketKeeperTriggerEnter"+ GameStateManager.gsm.CurrentState);
		if(other.gameObject.tag == "ball"){
            // In any state except a hit ball in flight, the ball's tween is stopped, the ball is
            // parked and the running UI is hidden, before the state-specific handling below.
            if (GameStateManager.gsm.CurrentState != STATES.BALL_HITTED_TRAVELLING)
            {
                iTween.Stop(BallInformationHolder.ballInfo.myTransform.gameObject);
                BallInformationHolder.ballInfo.myTransform.position = new Vector3(-30, -20, -20);
                Running.r.HideUI();
            }
            // Missed ball: the catch animation plays, with idle queued after it. No-balls and
            // balls that hit the leg skip the wide and bowled checks.
            if(GameStateManager.gsm.CurrentState == STATES.BATSMAN_REACTION_COMPLETE)
            {
                Debug.Log("WicketKeeperTrigger_ batsmanReactionComplete");
                keeperAnimation.Play(keeperCatchAnim);
                keeperAnimation.PlayQueued(keeperIdleAnim);
                if (ballInfo.ballchar.isNoBall || ballInfo.ballchar.isHitByLeg)
                {
                }
                else
                {
                    // The right edge of the legal zone is whichever lies further right: the right
                    // stump or the batsman plus 0.2. With the stump at 0.5 and the batsman at 0.4,
                    // it is 0.6.
                    float maximumX = rightStumpPosition.position.x > BattingUIControls.instance.batmansTrans.position.x + 0.2f ? rightStumpPosition.position.x : BattingUIControls.instance.batmansTrans.position.x + 0.2f;
                    // Both bounds are strict, so a ball exactly on either line counts as wide.
                    // Inside the zone, a hit wicket means bowled unless the delivery is a free
                    // hit.
                    if (ballInfo.ballchar.positionNextToStumps.x > WideLeft.position.x && ballInfo.ballchar.positionNextToStumps.x < maximumX)
                    {
                        Debug.Log("Missed but not WIDE");
                        ballInfo.ballchar.isWideBall = false;
                        if (Wicket.wicket.wicketHit && !ballInfo.ballchar.isFreeHit)
                        {
                            ballInfo.ballchar.isWicket = true;
                            ballInfo.ballchar.outType = OUT_TYPE.BOLD;
                        }
                    }
                    else
                    {
                        Debug.Log("HHHHEEERRREEE" + WideLeft.position.x + "::::" + maximumX + ":::::" + ballInfo.ballchar.positionNextToStumps.x + ":::" + (BattingUIControls.instance.batmansTrans.position.x + 0.2f));
                        ballInfo.ballchar.isWideBall = true;
                        Debug.Log("WIDE");
                    }
                }
                Debug.Log("position");
                iTween.Stop(BallInformationHolder.ballInfo.myTransform.gameObject);
                BallInformationHolder.ballInfo.myTransform.position = new Vector3(-30, -20, -20);
                // The umpire state change is delayed half a second, which leaves the catch
                // animation time to start.
                StartCoroutine(DelayedCallToUmpire());
            }
			if(GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING)
			{ 
                Debug.Log("WicketKeeperTrigger_ batsman hitter travelling");
                keeperAnimation.Play(keeperCatchAnim);
                // Only a hit moving slower than 13 is taken. Faster hits pass the keeper with
                // nothing done here. The catch counts as out only if the ball never bounced and
                // was neither a no-ball nor a free hit.
                if (BallInformationHolder.ballInfo.GetComponent<Rigidbody>().velocity.magnitude < 13)
                {
                    if (!BallInformationHolder.ballInfo.ballchar.hasBounced && !BallInformationHolder.ballInfo.ballchar.isNoBall && !BallInformationHolder.ballInfo.ballchar.isFreeHit)
                    {
                        BallInformationHolder.ballInfo.ballchar.isWicket = true;
                        BallInformationHolder.ballInfo.ballchar.outType = OUT_TYPE.CATCH;
                        Debug.Log("caught and out by keeper catch");
                    }
                    Running.r.HideUI();
                    keeperAnimation.Play(keeperCatchAnim);
                    BallInformationHolder.ballInfo.resetRigidBall();
                    iTween.Stop(BallInformationHolder.ballInfo.myTransform.gameObject);
                    BallInformationHolder.ballInfo.myTransform.position = new Vector3(-30, -20, -20);
                    GameStateManager.gsm.changeState_BallHittedTraveling_Umpire();
					
					Debug.Log("caught  by keeper catch");
				}
			}
			if(GameStateManager.gsm.CurrentState == STATES.BALL_TRAVELLING_BACK)
			{
                Debug.Log("WicketKeeperTrigger_ ball travelling back");
                // If the batsmen are still running when the return reaches the keeper, it is a
                // run out.
                if (Running.r.isRunning)
                {
                    ballInfo.ballchar.isWicket = true;
                    ballInfo.ballchar.outType = OUT_TYPE.RUNOUT;
                }
                keeperAnimation.Play(keeperCatchAnim);
                BallInformationHolder.ballInfo.resetRigidBall();
				
                iTween.Stop(BallInformationHolder.ballInfo.myTransform.gameObject);
                BallInformationHolder.ballInfo.myTransform.position = new Vector3(-30, -20, -20);
				GameStateManager.gsm.changeState_BallHittedTraveling_Umpire();
			}
		}
	}

	/// <summary>
	/// Waits half a second, then moves the game to the umpire state for a delivery the batsman
	/// missed.
	/// </summary>
	IEnumerator DelayedCallToUmpire()
    {
        yield return new WaitForSeconds (0.5f);
        GameStateManager.gsm.changeState_BatsmanReactionComplete_Umpire();
    }

	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "ball"){
		}
	}
}
