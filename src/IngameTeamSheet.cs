/*
 * Builds and fills one 11-row scoreboard panel that is reused for a team's batting card, its
 * bowling figures, and a side-by-side list of both squads. Start creates the rows once from
 * prefabs, attaches an index-reporting click delegate to each batting row, and hides everything.
 * Each show method calls Start itself if it runs first. The show methods set isSheetVisible, which
 * GameStateManager polls to learn when the sheet has been closed through NextBtn. A row click
 * changes the current bowler only while the bowling figures are shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class IngameTeamSheet : MonoBehaviour
{
    /// <summary>
    /// Set by every show method and cleared by hideAll. GameStateManager waits for it to become
    /// false.
    /// </summary>
    public bool isSheetVisible;
    public GameObject parentUIPanel;

    public GameObject HolderOversExtrasTotal;

    public GameObject parentOfBattingSheetItems;
    public GameObject battingSheetItemPrefab;
    public float buttonSpacing;
    /// <summary>
    /// Row i is placed at (x, y + i * buttonSpacing). With y = 100 and a spacing of -30, row 2 sits
    /// at y = 40.
    /// </summary>
    public Vector2 buttonPositionDelta;

    public UILabel totalOversPlayed;
    public UILabel totalRunsScored;
    public UILabel totalExtras;
    public UILabel Wickets;

    /// <summary>
    /// Shared by the batting and bowling sheets. A null value means Start has not built the rows
    /// yet.
    /// </summary>
    private TeamSheetItem[] battingSheetItems;

    public static IngameTeamSheet its;

    /// <summary>
    /// Rebuilt by assignDelegates. Entry i is attached to batting row i in Start.
    /// </summary>
    public List<EventDelegate> playerFunctions = new List<EventDelegate>();


    public GameObject BattingPanel;
    public GameObject BowlingPanel;

    public GameObject vsSheetItemPrefab;
    public GameObject parentOfVsSheetItems;
    public GameObject VsPanel;
    private TeamSheetItem[] vsSheetItems;
    public UILabel yourTeamName;
    public UILabel opponentTeamName;

    void Awake()
    {
        its = this;
    }

    // Use this for initialization
    void Start()
    {
        // Already run early by a show method: the rows exist, and the sheet stays as it was shown.
        if (battingSheetItems != null)
            return;
        assignDelegates();
        // The row count is fixed at 11, so every show method assumes a team has at most 11
        // players.
        battingSheetItems = new TeamSheetItem[11];
        vsSheetItems = new TeamSheetItem[11];
        for (int i = 0; i < 11; i++)
        {
            GameObject obj = NGUITools.AddChild(parentOfBattingSheetItems, battingSheetItemPrefab);
            obj.transform.localPosition = new Vector3(buttonPositionDelta.x, buttonPositionDelta.y + i * buttonSpacing);
            battingSheetItems[i] = obj.GetComponent<TeamSheetItem>();
            battingSheetItems[i].firstColumn.text = string.Empty;
            battingSheetItems[i].thisButton.onClick.Add(playerFunctions[i]);


            GameObject obj2 = NGUITools.AddChild(parentOfVsSheetItems, vsSheetItemPrefab);
            obj2.transform.localPosition = new Vector3(buttonPositionDelta.x, buttonPositionDelta.y + i * buttonSpacing);
            vsSheetItems[i] = obj2.GetComponent<TeamSheetItem>();
            vsSheetItems[i].firstColumn.text = string.Empty;
        }
        // The panel is refreshed once all rows exist, and then everything is hidden until a show
        // method is called.
        parentUIPanel.GetComponent<UIPanel>().Refresh();
        hideAll();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows one team's batting card. Rows are filled in reverse order, with player i going to row
    /// Length-1-i; for 11 players, player 0 lands in row 10. The current batsman's row is grey and
    /// all other rows are white. The totals come from the team's batting innings.
    /// </summary>
    public void showBattingTeamSheet(Team team, bool isPlainTeamSheet)
    {
        isSheetVisible = true;
        isBattingSheetVisible = true;
        parentUIPanel.SetActive(true);
        BattingPanel.SetActive(true);
        BowlingPanel.SetActive(false);
        VsPanel.SetActive(false);

        HolderOversExtrasTotal.SetActive(true);

        if (battingSheetItems == null)
        {
            Start();
            Debug.Log("Here");
        }
        Player[] players = team.players;
        // Shown as overs.balls, so 3 overs and 4 balls reads "3.4".
        totalOversPlayed.text = "" + team.battingInnings.oversPlayed + "." + team.battingInnings.ballno;
        totalExtras.text = "" + team.battingInnings.evaluateExtras();
        totalRunsScored.text = "" + team.battingInnings.runsScored;

        totalOversPlayed.UpdateNGUIText();
        totalExtras.UpdateNGUIText();
        totalRunsScored.UpdateNGUIText();
        for (int i = 0, j = players.Length - 1; i < players.Length; i++, j--)
        {
            // The match is by name, so players who share the current batsman's name are all
            // greyed.
            if (players[i].name == team.battingInnings.battingTeam.currentBatsman.name)
            {
                battingSheetItems[j].firstColumn.color = Color.gray;
                battingSheetItems[j].SecondColumn.color = Color.gray;
                battingSheetItems[j].ThirdColumn.color = Color.gray;
                battingSheetItems[j].FourthColumn.color = Color.gray;
            }
            else
            {
                battingSheetItems[j].firstColumn.color = Color.white;
                battingSheetItems[j].SecondColumn.color = Color.white;
                battingSheetItems[j].ThirdColumn.color = Color.white;
                battingSheetItems[j].FourthColumn.color = Color.white;
            }
            battingSheetItems[j].firstColumn.text = players[i].name;
            battingSheetItems[j].firstColumn.UpdateNGUIText();

            battingSheetItems[j].SecondColumn.text = players[i].battingStatus;
            battingSheetItems[j].SecondColumn.UpdateNGUIText();

            // A player with an empty batting status has blank runs and balls, so only the name
            // shows for someone who has not batted.
            battingSheetItems[j].ThirdColumn.text = players[i].battingStatus == string.Empty ? string.Empty : players[i].runsScored + "";
            battingSheetItems[j].ThirdColumn.UpdateNGUIText();

            battingSheetItems[j].FourthColumn.text = players[i].battingStatus == string.Empty ? players[i].battingStatus : players[i].ballsFaced + "";
            battingSheetItems[j].FourthColumn.UpdateNGUIText();
        }
        parentUIPanel.GetComponent<UIPanel>().Refresh();
    }

    /// <summary>
    /// Reuses the batting rows for bowling figures, but player j goes to row j without reversing,
    /// so a row index matches the player index in playerSelected. Totals come from the team's
    /// bowling innings.
    /// </summary>
    public void showBowlingTeamSheet(Team team)
    {
        isSheetVisible = true;
        isBattingSheetVisible = false;
        parentUIPanel.SetActive(true);
        BattingPanel.SetActive(false);
        BowlingPanel.SetActive(true);
        VsPanel.SetActive(false);

        HolderOversExtrasTotal.SetActive(true);

        if (battingSheetItems == null)
        {
            Start();
            Debug.Log("Here");
        }
        Player[] players = team.players;
        totalOversPlayed.text = "" + team.bowlingInnings.oversPlayed + "." + team.bowlingInnings.ballno;
        totalExtras.text = "" + team.bowlingInnings.evaluateExtras();
        totalRunsScored.text = "" + team.bowlingInnings.runsScored;

        totalOversPlayed.UpdateNGUIText();
        totalExtras.UpdateNGUIText();
        totalRunsScored.UpdateNGUIText();
        for (int j = players.Length - 1; j >= 0; j--)
        {
            battingSheetItems[j].firstColumn.text = players[j].name;
            battingSheetItems[j].firstColumn.UpdateNGUIText();

            battingSheetItems[j].SecondColumn.text = string.Empty;
            battingSheetItems[j].SecondColumn.UpdateNGUIText();

            // Valid balls mod 6 gives the balls in the current over. For 2 overs with 14 valid
            // balls, the cell shows "2.2".
            battingSheetItems[j].ThirdColumn.text = string.Empty + players[j].oversBowled + "." + players[j].totalValidBallsBowled % 6;
            battingSheetItems[j].ThirdColumn.UpdateNGUIText();

            // Runs conceded stay blank until the bowler has given away at least one run.
            battingSheetItems[j].FourthColumn.text = string.Empty + ((players[j].runsGiven > 0) ? players[j].runsGiven + "" : string.Empty);
            battingSheetItems[j].FourthColumn.UpdateNGUIText();
        }
        parentUIPanel.GetComponent<UIPanel>().Refresh();
    }

    /// <summary>
    /// Pairs your player j with opponent player j across a row. It turns off the main panel and the
    /// totals, leaving only VsPanel active. It assumes the opponent has at least as many players as
    /// your team.
    /// </summary>
    public void showVsTeamSheet()
    {
        isSheetVisible = true;
        parentUIPanel.SetActive(false);
        BattingPanel.SetActive(false);
        BowlingPanel.SetActive(false);
        VsPanel.SetActive(true);

        HolderOversExtrasTotal.SetActive(false);
        if (vsSheetItems == null)
        {
            Start();
            Debug.Log("Here");
        }
        Player[] userPlayers = MatchMakingData.mmd.yourTeam.players;
        Player[] opponentPlayers = MatchMakingData.mmd.opponentTeam.players;

        yourTeamName.text = MatchMakingData.mmd.yourTeam.name;
        opponentTeamName.text = MatchMakingData.mmd.opponentTeam.name;
        Debug.Log("your team" + yourTeamName);
        Debug.Log("opponent team" + opponentTeamName);
        yourTeamName.UpdateNGUIText();
        opponentTeamName.UpdateNGUIText();
        for (int j = userPlayers.Length - 1; j >= 0; j--)
        {
            vsSheetItems[j].firstColumn.text = userPlayers[j].name;
            vsSheetItems[j].firstColumn.UpdateNGUIText();

            vsSheetItems[j].SecondColumn.text = string.Empty;
            vsSheetItems[j].SecondColumn.UpdateNGUIText();

            vsSheetItems[j].ThirdColumn.text = string.Empty;
            vsSheetItems[j].ThirdColumn.UpdateNGUIText();

            vsSheetItems[j].FourthColumn.text = opponentPlayers[j].name;
            vsSheetItems[j].FourthColumn.UpdateNGUIText();
        }
        parentUIPanel.GetComponent<UIPanel>().Refresh();
    }

    public void NextBtn()
    {
        hideAll();
    }
    /// <summary>
    /// Also clears isBattingSheetVisible, so a later row click is handled as a bowler choice only
    /// after showBowlingTeamSheet has run again.
    /// </summary>
    void hideAll()
    {
        isSheetVisible = false;
        isBattingSheetVisible = false;
        parentUIPanel.SetActive(false);
        VsPanel.SetActive(false);
    }
    bool isBattingSheetVisible = false;
    /// <summary>
    /// Only the bowling sheet reacts. It takes the clicked row's name text and passes it to
    /// setCurrentBowler on the current bowling team.
    /// </summary>
    public void playerSelected(int selectedPlayerIndex)
    {
        Debug.Log("" + selectedPlayerIndex);
        if (!isBattingSheetVisible)
        {
            OverManager.ovm.currentInnings.bowlingTeam.setCurrentBowler(battingSheetItems[selectedPlayerIndex].firstColumn.text);
        }
    }

    #region delegates_for_players
    /// <summary>
    /// Rebuilds the list so that entry i calls playerSelected(i).
    /// </summary>
    void assignDelegates()
    {
        playerFunctions.Clear();
        playerFunctions = new List<EventDelegate>(14);

        playerFunctions.Add(new EventDelegate(player0Pressed));
        playerFunctions.Add(new EventDelegate(player1Pressed));
        playerFunctions.Add(new EventDelegate(player2Pressed));
        playerFunctions.Add(new EventDelegate(player3Pressed));
        playerFunctions.Add(new EventDelegate(player4Pressed));
        playerFunctions.Add(new EventDelegate(player5Pressed));
        playerFunctions.Add(new EventDelegate(player6Pressed));
        playerFunctions.Add(new EventDelegate(player7Pressed));
        playerFunctions.Add(new EventDelegate(player8Pressed));
        playerFunctions.Add(new EventDelegate(player9Pressed));
        playerFunctions.Add(new EventDelegate(player10Pressed));
        playerFunctions.Add(new EventDelegate(player11Pressed));

    }

    /// <summary>
    /// Each wrapper fixes one index, because the EventDelegate callbacks used here take no
    /// arguments.
    /// </summary>
    public void player0Pressed()
    {
        playerSelected(0);
    }

    public void player1Pressed()
    {
        playerSelected(1);
    }

    public void player2Pressed()
    {
        playerSelected(2);
    }

    public void player3Pressed()
    {
        playerSelected(3);
    }

    public void player4Pressed()
    {
        playerSelected(4);
    }

    public void player5Pressed()
    {
        playerSelected(5);
    }

    public void player6Pressed()
    {
        playerSelected(6);
    }

    public void player7Pressed()
    {
        playerSelected(7);
    }

    public void player8Pressed()
    {
        playerSelected(8);
    }

    public void player9Pressed()
    {
        playerSelected(9);
    }

    public void player10Pressed()
    {
        playerSelected(10);
    }

    public void player11Pressed()
    {
        playerSelected(11);
    }
    #endregion
}
