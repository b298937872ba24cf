/*
 * Shows the chosen team as a column of clickable name buttons. The buttons are created lazily the
 * first time showTeamSheet runs. Button i is wired to a delegate that calls playerSelected with
 * index i, and playerSelected only logs the index. Like the batting sheet, showing the sheet also
 * sets the match-jump flag and additively loads the match scene.
 */
using UnityEngine;
using System.Collections.Generic;
public class BowlingTeamSheet : MonoBehaviour {
	public GameObject windowBorder;
	public UILabel playerNames;
	public GameObject uIPanel;
	public UILabel overBowled;
	public UILabel Wickets;
	public static BowlingTeamSheet bts;
	public GameObject btn1;
	public float buttonSpacing;
	public Vector2 buttonPositionDelta;
	/// <summary>
	/// Stays null until MyStart runs, and showTeamSheet uses that null to decide whether to build
	/// the buttons.
	/// </summary>
	GameObject[] playerNameBtn;
	public List<EventDelegate> playerFunctions = new List<EventDelegate>();
	void Awake()
	{
		bts = this;
	}
	/// <summary>
	/// Rebuilds playerFunctions first because button i is wired to playerFunctions[i]. The list
	/// must hold at least eleven entries before the loop runs.
	/// </summary>
	void MyStart ()
	{
		assignDelegates();
		playerNameBtn = new GameObject[11];
		for(int i = 0 ; i < 11 ; i ++)
		{
			GameObject parent = windowBorder;
			GameObject obj = NGUITools.AddChild(parent,btn1);
			playerNameBtn[i] = obj;
			// Buttons are stacked from buttonPositionDelta in steps of buttonSpacing. With a delta
			// of (0, 100) and a spacing of -40, button 3 sits at y = -20.
			obj.transform.localPosition = new Vector3(buttonPositionDelta.x, buttonPositionDelta.y + i * buttonSpacing);
			playerNameBtn[i].GetComponentInChildren<UILabel>().text = string.Empty;
			playerNameBtn[i].GetComponentInChildren<UIButton>().onClick.Add(playerFunctions[i]);
		}
		
		uIPanel.GetComponent<UIPanel>().Refresh();
	}
	void Update () {
		
	}
	public void showTeamSheet()
	{
		// The buttons are created lazily on the first call, so later calls reuse the same eleven
		// objects.
		if(playerNameBtn==null)
		{
			MyStart();
			Debug.Log("Here");
		}

		Player[] players = AllTeamData.atd.allTeams[CountrySelection.cs.yourTeamIndex].players;
		
		string pname = string.Empty ;
		overBowled.text = string.Empty;
		Wickets.text = string.Empty;
		// Only the name labels on the buttons change. The overs and wickets labels are cleared
		// above and never refilled here.
		for(int i = players.Length-1 ; i >= 0 ; i--)
		{
			playerNameBtn[i].GetComponentInChildren<UILabel>().text = players[i].name;
			playerNameBtn[i].GetComponentInChildren<UILabel>().UpdateNGUIText();
		}
		
		// pname is never filled, so this only clears the plain name label.
		playerNames.text = pname;
		playerNames.UpdateNGUIText();
		overBowled.UpdateNGUIText();
		JumptoMatch.jumpToMatch = true;
		Application.LoadLevelAdditive("GameWorld");
	}
	public void playerSelected(int selectedPlayerIndex)
	{
		Debug.Log (string.Empty + selectedPlayerIndex);
	}
	void assignDelegates()
	{
		// Discards whatever the inspector put in the list and replaces it with a fresh list. Its
		// order fixes which index each button reports.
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
	/// Each of these handlers forwards a fixed index to playerSelected, because an EventDelegate
	/// here takes a method with no arguments.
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
}
