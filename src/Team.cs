/*
 * Holds one side's players, who is on strike, who is at the other end and who bowls, and adds each
 * ball's BallChar to their figures. The constructor calls resetAllData, so players needs at least
 * eleven entries, because index 10 is the first bowler. After a wicket, bringNewBatsMan fills the
 * slot whose batsman is no longer "not out".
 */
using UnityEngine;

/// <summary>
/// A side: the eleven in batting order, the striker and non-striker, the bowler, and their figures.
/// </summary>
public class Team
{
	public string name;
	public string fullName;
	public Player[] players;
	public Texture2D flagYour;
	public Texture2D flagOpp;
	public Texture2D scoreFlag;
	public Texture batsman;
	public Texture bowler;
	public Innings battingInnings;
	public Innings bowlingInnings;
	public Player currentBatsman;
	public Player currentRunner;
	public Player currentBowler;
	public int wicketsDown;

	public Team(string name, string fullName, Player[] players, Texture2D flagYour, Texture2D flagOpp, Texture2D scoreFlag, Texture batsman, Texture bowler)
	{
		this.name = name;
		this.fullName = fullName;
		this.players = players;
		this.flagYour = flagYour;
		this.flagOpp = flagOpp;
		this.scoreFlag = scoreFlag;
		this.batsman = batsman;
		this.bowler = bowler;
		resetAllData();
	}

	public void setFirstBatsman()
	{
		currentBatsman = players[0];
		currentRunner = players[1];
		currentBatsman.battingStatus = "not out";
		currentRunner.battingStatus = "not out";
	}

	public void setFirstBowler()
	{
		currentBowler = players[10];
	}

	public void setCurrentBowler(string name)
	{
		// There is no break, so with duplicate names the last match wins. An unknown name leaves
		// currentBowler unchanged.
		foreach (Player p in players)
		{
			if (p.name == name)
				currentBowler = p;
		}
	}

	public void updateBatsman(BallChar bc)
	{
		currentBatsman.runsScored += bc.getBatsmanScore();
		if (!bc.isWideBall)
			currentBatsman.ballsFaced++;
		if (bc.isWicket)
			currentBatsman.battingStatus = howOut(bc);
		// Odd runs completed leave the batsmen at each other's ends.
		if (bc.runScore % 2 == 1)
			changeStrike();
	}

	public void updateBatsmanByOver(BallChar bc)
	{
		updateBatsman(bc);
		// This is the extra change of ends at an over's close. A single on the last ball swaps
		// twice and keeps the same striker, while a dot ball swaps once.
		changeStrike();
	}

	public void updateBowler(BallChar bc)
	{
		currentBowler.runsGiven += bc.getScore();
		if (!bc.isWideBall && !bc.isNoBall)
		{
			currentBowler.totalValidBallsBowled++;
			// Counts whole overs only, so 14 valid balls gives 2. Wides and no-balls add runs but
			// not balls.
			currentBowler.oversBowled = currentBowler.totalValidBallsBowled / 6;
		}
		// A run out counts against the batsman but is not credited to the bowler.
		if (bc.isWicket && bc.outType != OUT_TYPE.RUNOUT)
			currentBowler.wicketsTaken++;
	}

	public void bringNewBatsMan()
	{
		wicketsDown++;
		Player next = null;
		foreach (Player p in players)
		{
			if (p.battingStatus == string.Empty)
			{
				next = p;
				break;
			}
		}
		// After the last wicket nobody is left and the out batsman stays at his end.
		if (next == null)
			return;
		next.battingStatus = "not out";
		// The striker is checked first. With odd runs on the wicket ball, updateBatsman has
		// already swapped ends, so the out batsman may sit in the runner's slot and be replaced
		// there.
		if (currentBatsman.battingStatus != "not out")
			currentBatsman = next;
		else
			currentRunner = next;
	}

	public void resetAllData()
	{
		foreach (Player p in players)
		{
			p.battingStatus = string.Empty;
			p.runsScored = 0;
			p.ballsFaced = 0;
			p.oversBowled = 0;
			p.totalValidBallsBowled = 0;
			p.runsGiven = 0;
			p.wicketsTaken = 0;
		}
		currentBatsman = players[0];
		currentRunner = players[1];
		currentBowler = players[10];
		wicketsDown = 0;
	}

	void changeStrike()
	{
		Player p = currentBatsman;
		currentBatsman = currentRunner;
		currentRunner = p;
	}

	string howOut(BallChar bc)
	{
		// battingInnings must be set before a wicket. The bowler comes from the other side's
		// currentBowler, because this team is the one batting.
		string bowlerName = battingInnings.bowlingTeam.currentBowler.name;
		switch (bc.outType)
		{
			case OUT_TYPE.RUNOUT:
				return "run out";
			case OUT_TYPE.CATCH:
				return "caught b " + bowlerName;
			case OUT_TYPE.LBW:
				return "lbw b " + bowlerName;
		}
		return "b " + bowlerName;
	}
}
