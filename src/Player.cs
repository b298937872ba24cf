/// <summary>
/// One player's figures; an empty battingStatus means he has not batted.
/// </summary>
public class Player
{
	public string name;
	public string battingStatus = string.Empty;
	public int runsScored;
	public int ballsFaced;
	public int oversBowled;
	public int totalValidBallsBowled;
	public int runsGiven;
	public int wicketsTaken;

	public Player(string name)
	{
		this.name = name;
	}
}
