/*
 * Records one delivery's path, flags and outcome, and derives its runs from them.
 */
using UnityEngine;
using System;

[Serializable]
public class BallChar {

	public Vector3 balledFrom;
	public Vector3 bouncePosition;
	public BallType balltype;
	public float spinSwingValue;
	public float speed;
	public Vector3 finalPosition;
	public Vector3 positionNextToStumps;
	/// <summary>
	/// Filled elsewhere; createNewBall leaves this, finalPosition and the other path fields unset.
	/// </summary>
	public Vector3[] finalPath;
	public bool isTweening;
	public bool isFreeHit;
	public bool isNoBall;
	public bool isWideBall;
	public bool isStruckByBat;
	public bool isHitByLeg;
	public bool wouldHitWicketIfContinued;
	public bool isPowerBall;
	public int runScore;

	public bool reachedBoundary;

	public bool hasBounced;
	public bool isWicket;
	public OUT_TYPE outType;
	/// <summary>
	/// The bowler and batsman are left out of serialization, so a serialized copy of a ball carries
	/// no player references.
	/// </summary>
	[NonSerialized]
	public Player bowler;

	[NonSerialized]
	public Player batsman;
	
	/// <summary>
	/// A boundary without a bounce counts as six; with a bounce it counts as four.
	/// </summary>
	public bool isSix {
		get {
			if(reachedBoundary && !hasBounced)
				return true;
			return false;
		}
	}

	public bool isFour {
		get {
			if(reachedBoundary && hasBounced)
				return true;
			return false;
		}
	}

	/// <summary>
	/// Also true for a wicket unless it is a run-out with runs or extras.
	/// </summary>
	public bool isDot{
		get{
			return getScore() == 0;
		}
	}

	/// <summary>
	/// Private, so new balls come only from createNewBall, which resets every flag.
	/// </summary>
	private BallChar(){
		//empty constructor
	}

	public int getScore(){
		if (!isWicket) {
			// Adds runs, boundary bonus and one per no-ball or wide: a bounced boundary off a
			// no-ball with runScore 0 gives 0 + 4 + 1 = 5.
			return runScore + (isSix?6:0) + (isFour?4:0) + (isNoBall?1:0) + (isWideBall?1:0);
		}
		int extras = 0;
		// Out types not listed below also keep extras at 0.
		switch (outType)
		{
			case OUT_TYPE.BOLD :
			case OUT_TYPE.BOLD_CATCH_LBW :
			case OUT_TYPE.LBW :
			case OUT_TYPE.CATCH :
				extras = 0;
				break;
			
			case OUT_TYPE.RUNOUT :
				// A run-out still counts runs completed plus any wide or no-ball penalty.
				extras = runScore + (isWideBall?1:0) + (isNoBall?1:0);
				break;
		}
		return extras;
	}

	public int getBatsmanScore(){
		// Removes the wide and no-ball penalty: a six off a no-ball scores 7 in total and 6 for
		// the batsman.
		return getScore () - (isWideBall?1:0) - (isNoBall?1:0);
	}

	public static BallChar createNewBall(Vector3 balledFrom, Vector3 bouncePosition, BallType bt, float spinSwing, float speed, bool isFreeHit){
		BallChar bc = new BallChar ();
		bc.balledFrom = balledFrom;
		bc.bouncePosition = bouncePosition;
		bc.balltype = bt;
		bc.spinSwingValue = spinSwing;
		bc.speed = speed;
		bc.isFreeHit = isFreeHit;
		bc.isWideBall = false;
		bc.isNoBall = false;
		bc.isStruckByBat = false;
		bc.hasBounced = false;
		bc.reachedBoundary = false;
		bc.isPowerBall = false;
		bc.isHitByLeg = false;
		bc.wouldHitWicketIfContinued = false;
		bc.runScore = 0;

		return bc;
	}
}
