/*
 * Holds the match setup chosen before play as a singleton: both teams, mode, difficulty, overs and
 * the toss result. The first and second batting teams follow from userBatsFirst. Start replaces
 * any inspector values with defaults.
 */
using UnityEngine;

[System.Serializable]
public class MatchMakingData : MonoBehaviour
{
    public static MatchMakingData mmd;
    public Team yourTeam;
    public Team opponentTeam;
    public Mode mode;
    public DifficultyMode difficultyMode;
    public int noOfOvers;
    public bool tossWon = true;
    public bool userBatsFirst = true;

    public Team getFirstBattingTeam()
    {
        // Your team bats first when userBatsFirst is true; otherwise the opponent does.
        return (userBatsFirst) ? (yourTeam) : (opponentTeam);
    }

    public Team getSecondBattingTeam()
    {
        return (userBatsFirst) ? (opponentTeam) : (yourTeam);
    }

    void Awake()
    {
        mmd = this;
    }

    // Use this for initialization
    void Start()
    {
        yourTeam = AllTeamData.atd.allTeams[0];
        opponentTeam = AllTeamData.atd.allTeams[1];
        noOfOvers = 1;
        userBatsFirst = true;
        tossWon = true;
    }
}

public class Mode
{
    public string name;
    public int[] allowedOvers;
    public int defaultOverIndex;

    /// <summary>
    /// When true, GameStateManager auto-plays the first innings and shows a target sheet instead of
    /// the team sheet.
    /// </summary>
    public bool isBattingOnly;
}
