/*
 * Loads two JSON text assets from Resources, player data and team data, and deserializes them with
 * JsonFx into pObj and tObj. Start publishes the component as the static instance and launches one
 * coroutine per asset; each waits a frame before loading. searchTeamPlayer then joins the two
 * lists by matching each team's player keys against player keyname values.
 */
using UnityEngine;
using System.Collections;
using Pathfinding.Serialization.JsonFx;
using System.Collections.Generic;
using System.Text;

public class jsonCalls : MonoBehaviour
{
	public static jsonCalls instance;
	public bool wwwerror;


	//*****Team  Data****//
	private TextAsset bindataTeam;
	public static StringBuilder teamResources ;
	//***** Player Data ****//
	private TextAsset bindataPlayer;
	public static StringBuilder PlayerResources ;
	/// <summary>
	/// Until the coroutine runs, results here is null.
	/// </summary>
	public PlayerData pObj=new PlayerData();
	public TeamData tObj=new TeamData();
	void Start ()
	{
		instance = this;
		// Both loads are deferred, so searchTeamPlayer must wait until both coroutines have
		// finished.
		StartCoroutine (getPlayerData ());
		StartCoroutine (getTeamData ());
	}
	
	
	IEnumerator getPlayerData ()
	{
		yield return new WaitForSeconds(0.0f);
		 bindataPlayer = Resources.Load("PlayerData",typeof(TextAsset)) as TextAsset;
		// 85000 is only an initial capacity; longer text still fits because the builder grows.
		PlayerResources = new StringBuilder (85000);
		PlayerResources.Append (bindataPlayer.ToString ());	
		deserialiseFormString (PlayerResources.ToString ());
	}

	public void deserialiseFormString (string s)
	{
		// Replaces pObj entirely rather than merging results.
		pObj = JsonReader.Deserialize<PlayerData> (s);

	}

	private IEnumerator getTeamData ()
	{
		yield return new WaitForSeconds(0.0f);
		bindataTeam = Resources.Load("Team",typeof(TextAsset)) as TextAsset;
		teamResources = new StringBuilder (85000);
		teamResources.Append (bindataTeam.ToString ());
		deserializeTeamFromString (teamResources.ToString ());
	}

	public void deserializeTeamFromString (string str)
	{
		tObj = JsonReader.Deserialize<TeamData> (str);		
	}
	
	[System.Serializable]
	public class TeamResult
	{
		public string name{ get; set; }

		public string shortname{ get; set; }

		public List<string>  players{ get; set; }
	}
	
	[System.Serializable]
	public class TeamData
	{
		public List<TeamResult> results{ get; set; }
	}
	
	public class PlayerResult
	{
		public string fullname{ get; set; }

		public string keyname{ get; set; }

		public string shortname{ get; set; }
	}
	
	public class PlayerData
	{
		public List<PlayerResult> results{ get; set; }
	}

	
	public void searchTeamPlayer ()
	{
		// Cost is teams × team players × all players; a key with no match logs only its key name.
		foreach (var team in tObj.results)
		{			
			Debug.Log ("team Name is:" + team.name);
			foreach (string playerkey in team.players)
			{
				Debug.Log ("key Name is:" + playerkey);
				foreach (var player in pObj.results)
				{
					// Duplicate keynames each produce a log line.
					if (player.keyname == playerkey)
					{
						Debug.Log ("Player Full Name Is : " + player.fullname + "  Player Short Name Is : " + player.shortname);
						
					}
					
			
				}
			}

		}
	}
}
