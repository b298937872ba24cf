/*
 * Builds the table of cricket teams, each with eleven players and five textures taken from the
 * inspector-assigned arrays at the team's own index. Awake publishes the component through the
 * static atd field, and Start runs Initilise. When jsonCalls reports a web error, the table comes
 * from a hard-coded list of sixteen teams. Otherwise it is built from the downloaded player and
 * team results by mapping each team's player keys to short names. Any exception in that online
 * build sets the error flag and reruns Initilise, so it drops to the hard-coded list; getTeam then
 * looks teams up by name.
 */
using UnityEngine;
using System.Collections.Generic;


public class AllTeamData : MonoBehaviour  
{

	public static AllTeamData atd;
	/// <summary>
	/// Filled by Initilise; the entry at index i takes its flag, score flag, batsman and bowler
	/// textures from index i of the arrays below.
	/// </summary>
	public Team[] allTeams;
	/// <summary>
	/// Each texture array is indexed in step with allTeams, so each must hold at least as many
	/// entries as there are teams built: sixteen for the hard-coded list, or one per downloaded
	/// team.
	/// </summary>
	public Texture2D [] teamFlags;
	public Texture2D [] teamFlags1;
	public Texture2D[] scoreTeamFlags;
	public Texture[] batsman;
	public Texture[] bowler;
	/// <summary>
	/// Maps a downloaded player's keyname to the shortname shown in play; team results list their
	/// players by these keys.
	/// </summary>
	public Dictionary<string , string> PlayerNames = new Dictionary<string, string>();
	/// <summary>
	/// Initilise sets this to 4 on both paths, whatever the length of allTeams.
	/// </summary>
	public int noOfTeams;
    
	
	public void Awake()
	{
		// Only publishes the instance; the team table stays null until Start has run Initilise.
		atd = this;
	}

	
	public void Start ()
	{
		// Deferring the build to Start lets every object's Awake in the scene run first.
		Initilise ();
	}
	 
	

	public void Initilise () {

		noOfTeams = 4;
        // The error flag picks the source of the team data: true uses the hard-coded list, false
        // uses the downloaded results.
        if (jsonCalls.instance.wwwerror == true)
        {

            // Sixteen teams of exactly eleven players each, reading texture indices 0 to 15.
            allTeams = new Team[] {



            new Team("WI", "West Indies", new Player[] { 
                    new Player("D Smith"), new Player("C Gayle") , new Player("M Samuels"), new Player("J Carter"),
                    new Player("D Ramdin"), new Player("L Simmons"), new Player("D Sammy"), new Player("A Russell"),
                    new Player("J Holder") , new Player("J Taylor"), new Player("N Miller")
                },teamFlags[0],teamFlags1[0],scoreTeamFlags[0], batsman[0],bowler[0]),

            new Team("SL", "Sri Lanka", new Player[] { 
                    new Player("L Thirimanne"), new Player("T Dilshan") , new Player("K Sangakkara"), new Player("M Jayawardene"),
                    new Player("A Mathews"), new Player("K Janith Perera"), new Player("T Perera"), new Player("S Prasanna"),
                    new Player("N Kulasekara") , new Player("L Malinga"), new Player("D Chameera")
                },teamFlags[1],teamFlags1[1],scoreTeamFlags[1],batsman[1],bowler[1]),

            new Team("SAF", "South Africa", new Player[] { 
                    new Player("Quinton de Kock"), new Player("H Amla") , new Player("F du Plessis"), new Player("AB Villiers"),
                    new Player("D Miller"), new Player("J Duminy"), new Player("F Behardien"), new Player("V Philander"),
                    new Player("D Steyn") , new Player("M Morkel"), new Player("I Tahir")
                },teamFlags[2],teamFlags1[2],scoreTeamFlags[2],batsman[2],bowler[2]),

            new Team("PAK", "Pakistan", new Player[] { 
                    new Player("A Shehzad"), new Player("Y Khan") , new Player("H Sohail"), new Player("M-ul-Haq"),
                    new Player("S Maqsood"), new Player("U Akmal"), new Player("S Afridi"), new Player("W Riaz"),
                    new Player("Y Shah") , new Player("S Khan"), new Player("M Irfan")
                },teamFlags[3],teamFlags1[3],scoreTeamFlags[3],batsman[3],bowler[3]),

            new Team("NZ", "New Zealand", new Player[] { 
                    new Player("M Guptill"), new Player("B McCullum") , new Player("K Williamson"), new Player("R Taylor"),
                    new Player("G Elliott"), new Player("C Anderson"), new Player("L Ronchi"), new Player("D Vettori"),
                    new Player("N McCullum") , new Player("T Southee"), new Player("T Boult")
                },teamFlags[4],teamFlags1[4],scoreTeamFlags[4],batsman[4],bowler[4]),

            new Team("IND", "India", new Player[] { 
                    new Player("S Dhavan"), new Player("G Gaumbhir") , new Player("V Sehvak"), new Player("V Kholi"),
                    new Player("Yufus Pathan"), new Player("I Sarmaa"), new Player("MS Dhone"), new Player("R Ashvin"),
                    new Player("Harbhans Singh") , new Player("Z Khann"), new Player("A Misra")
                },teamFlags[5],teamFlags1[5],scoreTeamFlags[5],batsman[5],bowler[5]),

            new Team("ENG", "England", new Player[] { 
					new Player("M Ali"), new Player("I Bell") , new Player("G Ballance"), new Player("J Root"),
                    new Player("E Morgan"), new Player("J Taylor"), new Player("J Buttler"), new Player("C Woakes"),
                    new Player("S Broad") , new Player("S Finn"), new Player("J Anderson")
                },teamFlags[6],teamFlags1[6],scoreTeamFlags[6],batsman[6],bowler[6]),

            new Team("BNG", "Bangladesh", new Player[] { 
                    new Player("A Haque"), new Player("T Iqbal") , new Player("M Haque"), new Player("Mahmudullah"),
                    new Player("SA Hasan"), new Player("M Rahim"), new Player("S Sarkar"), new Player("M Mortaza"),
                    new Player("S Rahman") , new Player("R Hossain"), new Player("T Ahmed")
                },teamFlags[7],teamFlags1[7],scoreTeamFlags[7],batsman[7],bowler[7]),

            new Team("AUS", "Australia", new Player[] { 
                    new Player("A Finch"), new Player("D Warner") , new Player("S Smith"), new Player("M Clarke"),
                    new Player("G Maxell"), new Player("S Watson"), new Player("J Faulkner"), new Player("B Haddin "),
                    new Player("M Johnson") , new Player("M Starc"), new Player("J Hazlewood")
                },teamFlags[8],teamFlags1[8],scoreTeamFlags[8],batsman[8],bowler[8]),

			new Team("HKF", "Hong Kong", new Player[] { 
				new Player("A Rath"), new Player("K Shah") , new Player("B Hayat"), new Player("M Champman"),
				new Player("N Khan"), new Player("T Afzal"), new Player("A Khan"), new Player("C Carter"),
				new Player("N Ahmed") , new Player("T Ahmed"), new Player("A Mehmood")
			},teamFlags[9],teamFlags1[9],scoreTeamFlags[9],batsman[9],bowler[9]),

			new Team("SCO", "Scotland", new Player[] { 
				new Player("K Coetzer"), new Player("C Macleod") , new Player("M Machan"), new Player("P Mommsen"),
				new Player("R Berrington"), new Player("M Cross"), new Player("R Taylor"), new Player("J Davey"),
				new Player("S Sharif") , new Player("A Evans"), new Player("M Watt")
			},teamFlags[10],teamFlags1[10],scoreTeamFlags[10],batsman[10],bowler[10]),

			new Team("OMA", "Oman", new Player[] { 
				new Player("Z Maqsood"), new Player("J Singh") , new Player("A Llyas"), new Player("A Kaleem"),
				new Player("M Khan"), new Player("A Ali"), new Player("A Ahmed"), new Player("A Lalcheta"),
				new Player("B Khan") , new Player("M Ansari"), new Player("V Wategaonkar")
			},teamFlags[11],teamFlags1[11],scoreTeamFlags[11],batsman[11],bowler[11]),

			new Team("ZIM", "Zimbabwe", new Player[] { 
				new Player("Pj Moor"), new Player("Cj Chibhabha") , new Player("H Masakadza"), new Player("R Mutumbami"),
				new Player("E Chigumbura"), new Player("Sikandra Raza"), new Player("MN Waller"), new Player("LM Jongwe"),
				new Player("AG Cremer") , new Player("N Madziva"), new Player("TS Chisoro")
			},teamFlags[12],teamFlags1[12],scoreTeamFlags[12],batsman[12],bowler[12]),

			new Team("AFG", "Afghanistan", new Player[] { 
				new Player("NA Zadran"), new Player("M Shahzad") , new Player("M Nabi"), new Player("A Stanikzai"),
				new Player("S Shenwari"), new Player("N Zadran"), new Player("Shafiqullah"), new Player("R Khan"),
				new Player("M Ashraf") , new Player("D Zadran"), new Player("A Hamza")
			},teamFlags[13],teamFlags1[13],scoreTeamFlags[13],batsman[13],bowler[13]),

			new Team("IRE", "Ireland", new Player[] { 
				new Player("GC Wilson"), new Player("NJ O'Brien") , new Player("A Balbirnie"), new Player("EC Joyce"),
				new Player("WTS Porterfield"), new Player("P Stirling"), new Player("AR McBrine"), new Player("KJ O'Brine"),
				new Player("GH Dockrell") , new Player("TJ Murtagh"), new Player("CA Young")
			},teamFlags[14],teamFlags1[14],scoreTeamFlags[14],batsman[14],bowler[14]),

			new Team("NL", "Netherlands", new Player[] { 
				new Player("J Smith"), new Player("AN Kervezee") , new Player("DL Svan Bunge"), new Player("B Zuiderent"),
				new Player("LP vanTroost"), new Player("M Kashif"), new Player("PW Borren"), new Player("TBM de Leede"),
				new Player("RN ten Doeschate") , new Player("DJ Reekers"), new Player("WF Stelling")
			},teamFlags[15],teamFlags1[15],scoreTeamFlags[15],batsman[15],bowler[15]),

   };
        }
        else
        {
            // Any failure in this block, such as a duplicate player key, a player key not in
            // PlayerNames, fewer than eleven player keys or too few textures, jumps to the catch
            // below.
            try
            {
                // Fills the key-to-name map first, because the team loop below resolves every
                // player key through it.
                foreach (jsonCalls.PlayerResult player in jsonCalls.instance.pObj.results)
                {
                    // Dictionary.Add throws on a repeated keyname, which sends the whole build to
                    // the fallback list.
                    PlayerNames.Add(player.keyname, player.shortname);
                    Debug.Log("Player Full Name Is : " + player.fullname + "  Player Short Name Is : " + player.shortname);
                }

                // Sizes the table to the downloaded team count; with 20 teams and only 16 flags,
                // index 16 throws and the fallback list is used.
                allTeams = new Team[jsonCalls.instance.tObj.results.Count];

                for (int i = 0; i < allTeams.Length; i++)
                {
                    jsonCalls.TeamResult team = jsonCalls.instance.tObj.results[i];

                    Debug.Log("name" + team.name);

                    // Reading index 10 throws when a team lists fewer than eleven player keys,
                    // which also leads to the fallback.
                    Debug.Log("<>>>" + team.players[10]);

                    Debug.Log("PPPPP" + allTeams.Length);

                    // Only the first eleven player keys of each team are read; any keys past index
                    // 10 are ignored.
                    allTeams[i] = new Team(team.shortname, team.name, new Player[] { 
                    new Player(PlayerNames[team.players[0]]),new Player(PlayerNames[team.players[1]]) , new Player(PlayerNames[team.players[2]]), new Player(PlayerNames[team.players[3]]),
                    new Player(PlayerNames[team.players[4]]),new Player(PlayerNames[team.players[5]]), new Player(PlayerNames[team.players[6]]), new Player(PlayerNames[team.players[7]]),
                    new Player(PlayerNames[team.players[8]]) ,new Player(PlayerNames[team.players[9]]), new Player(PlayerNames[team.players[10]])
			        },teamFlags[i], teamFlags1[i], scoreTeamFlags[i], batsman[i], bowler[i]);


                }


            }

            catch (System.Exception)
            {
                // Setting the flag before the retry makes the recursive call take the hard-coded
                // branch, so the retry recurses at most once.
                jsonCalls.instance.wwwerror = true;
                // The retry does not clear PlayerNames or allTeams, but the hard-coded branch
                // replaces allTeams outright.
                Initilise();
            }
        }
	}

	/// <summary>
	/// Linear search comparing the argument with each team's name field; the first match wins.
	/// </summary>
	public Team getTeam(string name){
		foreach (Team t in allTeams) {
			if(t.name == name)
				return t;
		}
		// Returned when no team matches, including for a null or empty name that no team carries.
		return null;
	} 
}


 
[System.Serializable]
public class TeamTextureInfo
{
	Texture2D info;
}
