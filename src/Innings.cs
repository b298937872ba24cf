/*
 * Holds one innings' score: runs, overs, balls in the over, wickets and the list of deliveries,
 * linked to a batting and a bowling Team. Each recorded delivery is appended and passed to the
 * teams so they update batsman and bowler figures. Extras are counted from the delivery list
 * rather than tracked as they happen.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Innings
{
    /// <summary>
    /// Not saved by serialization, so both teams must be set in code before startInnings,
    /// updateDelivery or resetInningsData is called.
    /// </summary>
    [System.NonSerialized]
    public Team battingTeam;
    [System.NonSerialized]
    public Team bowlingTeam;
    public bool isInningOver;


    public int runsScored;
    public int oversPlayed;
    public int ballno;
    public int wicketsFallen;
    public int extras;
    [System.NonSerialized]
    public List<BallChar> deliveries = new List<BallChar>(10);
    public Innings()
    {

    }

    /// <summary>
    /// Returns null when no delivery has been recorded yet.
    /// </summary>
    public BallChar getLastDelivery()
    {
        if (deliveries.Count > 0)
        {
            return deliveries[deliveries.Count - 1];
        }
        return null;
    }

    public bool isLastBallNoBall()
    {
        if (deliveries.Count > 0)
        {
            return deliveries[deliveries.Count - 1].isNoBall;
        }
        return false;
    }

    /// <summary>
    /// Recounts from scratch and overwrites the extras field. Each wide or no-ball counts as one,
    /// so [wide, normal, no-ball] gives 2.
    /// </summary>
    public int evaluateExtras()
    {
        extras = 0;
        foreach (BallChar ball in deliveries)
        {
            if(ball.isWideBall || ball.isNoBall)
                extras++;
        }
        return extras;
    }

    /// <summary>
    /// Passes whether the previous delivery was a no-ball, or false on the first ball.
    /// </summary>
    public BallChar getNextBall(Vector3 balledFrom, Vector3 bouncePosition, BallType bt, float spinSwing, float speed)
    {
        return BallChar.createNewBall(balledFrom, bouncePosition, bt, spinSwing, speed, isLastBallNoBall());
    }

    public void setScore(int runsScored, int oversPlayed, int ballno, int wicketsFallen)
    {
        this.runsScored = runsScored;
        this.oversPlayed = oversPlayed;
        this.ballno = ballno;
        this.wicketsFallen = wicketsFallen;
    }

    public void updateDelivery(BallChar bc)
    {
        deliveries.Add(bc);
        battingTeam.updateBatsman(bc);
        bowlingTeam.updateBowler(bc);
    }

    /// <summary>
    /// Records the delivery and updates the batsman for the change of over. The bowler's figures
    /// are not updated here.
    /// </summary>
    public void changeOver(BallChar bc)
    {
        deliveries.Add(bc);
        battingTeam.updateBatsmanByOver(bc);
    }

    public void bringNewBatsMan()
    {
        battingTeam.bringNewBatsMan();
    }

    public void lastBatsmanOut()
    {
        battingTeam.bringNewBatsMan();
    }

    public void startInnings()
    {
        battingTeam.setFirstBatsman();
        bowlingTeam.setFirstBowler();
    }

    /// <summary>
    /// The extras field is not reset here, but the next evaluateExtras call recomputes it from the
    /// cleared list.
    /// </summary>
    public void resetInningsData()
    {
        isInningOver = false;
        runsScored = 0;
        oversPlayed = 0;
        ballno = 0;
        wicketsFallen = 0;
        deliveries.Clear();

        battingTeam.resetAllData();
        bowlingTeam.resetAllData();
    }
}
