using UnityEngine;

/// <summary>
/// Decides each ball, signals it (umpireAnimation clips "out", "wide", "noBall", "four", "six", "runs",
/// "dot"), and after signalTime hands the ball to OverManager.
/// </summary>
public class Umpire : MonoBehaviour
{
	public static Umpire ump;
	public Animation umpireAnimation;
	public float signalTime = 2f;
	float timer;
	bool handedOn;

	void Awake()
	{
		ump = this;
	}

	// Only the signal timer: the decision may already have been taken when this runs.
	public void resetUmpireBools()
	{
		timer = 0;
		handedOn = false;
	}

	public void TakeDecisionAndAnimate()
	{
		BallChar bc = BallInformationHolder.ballInfo.ballchar;
		SfxPlayer sfx = SfxPlayer.sfxPlayer;
		if (!bc.isWicket && !bc.isStruckByBat && bc.isHitByLeg && bc.wouldHitWicketIfContinued && !bc.isNoBall && !bc.isFreeHit)
		{
			bc.isWicket = true;
			bc.outType = OUT_TYPE.LBW;
		}
		// A boundary is worth its four or six, not the runs completed before it.
		if (bc.reachedBoundary)
			bc.runScore = 0;
		string decision;
		string clip;
		if (bc.isWicket)
		{
			decision = "OUT " + (bc.outType == OUT_TYPE.BOLD ? "BOWLED" : bc.outType == OUT_TYPE.CATCH ? "CAUGHT" : bc.outType == OUT_TYPE.RUNOUT ? "RUN OUT" : "LBW");
			clip = "out";
			sfx.playSound(bc.outType == OUT_TYPE.BOLD ? sfx.Bowled : bc.outType == OUT_TYPE.CATCH ? sfx.Catch : sfx.Out);
		}
		else if (bc.isWideBall)
		{
			decision = "WIDE";
			clip = "wide";
			sfx.playSound(sfx.wide);
		}
		else if (bc.isNoBall)
		{
			decision = "NO BALL";
			clip = "noBall";
			sfx.playSound(sfx.noBallSignal);
		}
		else if (bc.isSix || bc.isFour)
		{
			// GameStateManager plays the boundary's sound when the ball crosses it.
			decision = bc.isSix ? "SIX" : "FOUR";
			clip = bc.isSix ? "six" : "four";
		}
		else
		{
			decision = bc.runScore > 0 ? bc.runScore + " RUN" + (bc.runScore > 1 ? "S" : "") : "DOT BALL";
			clip = bc.runScore > 0 ? "runs" : "dot";
		}
		if (bc.isNoBall && !bc.isWicket && bc.getScore() > 1)
			decision += " +" + (bc.getScore() - 1);
		umpireAnimation.Play(clip);
		Debug.Log("Umpire: " + decision);
	}

	public void UmpireUpdate(BallInformationHolder ballInformationHolder)
	{
		if (handedOn)
			return;
		timer += Time.deltaTime;
		if (timer >= signalTime)
		{
			handedOn = true;
			OverManager.ovm.ballDecided(ballInformationHolder.ballchar);
		}
	}
}
