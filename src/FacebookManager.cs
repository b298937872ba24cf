/*
 * Wraps the Facebook SDK for the game: one component initialises the SDK, logs the user in with
 * read permissions, opens the friend invite dialog and shares a store link. Awake stores the
 * instance in a static field and starts init. The init callback then polls once per second until
 * the SDK reports it is initialised, and then sends an app activation event. The invite and share
 * callbacks turn successful results into coins by adding to the InGameCoins player preference and
 * showing a notification through GiftManager. The login callback only logs and records a status
 * string.
 */
using UnityEngine;
using Facebook;
using Facebook.Unity;
using System;
using Facebook.MiniJSON;
using System.Collections.Generic;
using SimpleJSON;
using System.Collections;
using System.Linq;


	public class FacebookManager : MonoBehaviour
	{
        /// <summary>
        /// Static reference assigned in Awake; if several instances awake, the last one to do so is
        /// kept.
        /// </summary>
        public static FacebookManager FBInstance = null;
        /// <summary>
        /// Status text, written here only when a login succeeds.
        /// </summary>
        protected string lastResponse = string.Empty;
	    /// <summary>
	    /// Shared by all instances; written through setUserName and read through getUserName.
	    /// </summary>
	    public static string user_name;

        /// <summary>
        /// These settings feed the invite dialog built in CallAppRequestAsFriendSelector; as public
        /// MonoBehaviour fields they can be edited in the Unity inspector.
        /// </summary>
        public string FriendSelectorTitle = " INVITATION";
        public string FriendSelectorMessage = "BEAT MY SCORE ON WayAbove";
        /// <summary>
        /// JSON array text that MiniJSON parses into the filters list; the default limits the
        /// dialog to friends who don't use the app.
        /// </summary>
        public string FriendSelectorFilters = "[\"app_non_users\"]";
        public string FriendSelectorData = "{}";
        /// <summary>
        /// Comma-separated ids; an empty value sends no exclusion list.
        /// </summary>
        public string FriendSelectorExcludeIds = string.Empty;
        /// <summary>
        /// Parsed into the recipient limit; text that fails to parse leaves the limit null.
        /// </summary>
        public string FriendSelectorMax = "10";

        /// <summary>
        /// Set by FBFirstLoginCheck; nothing in this class clears it.
        /// </summary>
        public static bool ispopup;



		/// <summary>
		/// Registers this component as FBInstance and starts SDK init only if it hasn't already
		/// run, so a second manager doesn't initialise again.
		/// </summary>
		private void Awake()
		{
            FBInstance = this;

            if (!FB.IsInitialized)
            {
                Debug.Log("MyFBConsole:Awake:  1 ");
                CallFBInit();
            }
            Debug.Log("in awake fb");

		}
		private void Start()
		{
			Debug.Log ("InFBSTART");
		}

        // check if the user is logging FB for the 1st time
        public void FBFirstLoginCheck()
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install counts as a first
            // login.
            if (PlayerPrefs.GetInt("firstLogin") == 0)
            {
                ispopup = true;
            }
        }

        // initialise facebook
        public void CallFBInit()
        {
            Debug.Log("MyFBConsole:CallFBInit:  2 ");
            // OnInitComplete runs when init finishes; OnHideUnity is called whenever the SDK hides
            // or shows the game.
            FB.Init(this.OnInitComplete, this.OnHideUnity);
        }

        // callback comes after initialization
        private void OnInitComplete()
        {
            Debug.Log("MyFBConsole:OnInitComplete:  3 ");
            Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
            // Activation is handed to a coroutine that waits until FB.IsInitialized is true.
            StartCoroutine(WaitForInitialisation());
        }

        // yeild the init
        public IEnumerator WaitForInitialisation()
        {
            Debug.Log("MyFBConsole:WaitForInitialisation:  4 ");
            // Checks at once and then once per second; ActivateApp is called a single time, then
            // break ends the coroutine.
            while (true)
            {        
                Debug.Log("MyFBConsole:WaitForInitialisation:  5 ");        
                if (FB.IsInitialized)
                {  
                    Debug.Log("MyFBConsole:WaitForInitialisation:  6 ");             
                    CallFBActivateApp();
                    break;
                }

                yield return new WaitForSeconds(1f);
            }
           
        }

        // Activating the app
        private void CallFBActivateApp()
        {
            Debug.Log("MyFBConsole:WaitForInitialisation:  7 ");
            // Signal an app activation App Event
            FB.ActivateApp();

            Debug.Log("FB: CallFBActivateApp");
        }

        // cback of FB Game on/off
        private void OnHideUnity(bool isGameShown)
        {
            // Only logs; the game is not paused or resumed here.
            Debug.Log("Is game showing? " + isGameShown);
        }

        // post on wall
        public void postOnWall(string title, string description)
        {
            // The reward is decided later in shareCallBack.
            FB.ShareLink(
                new Uri("https://play.google.com/store/apps/details?id=com.nordaro.cricketplay"),
                title, description,
                new Uri("https://s3.amazonaws.com/nordaro-images/cricketplay3d_fb_share.jpg"),
                shareCallBack);
        }

        // send invitations to friends
        public void invite(String str)
        {
            // Exceptions raised while building or sending the request are caught and logged only
            // as "Failed".
            try
            {
                CallAppRequestAsFriendSelector();
            }
            catch (Exception e)
            {
                Debug.Log("Failed");
            }
        }

        // set user name
        protected void setUserName(string str)
        {
            user_name = str;
        }

        // return the user_name
        public static string getUserName()
        {
            return user_name;
        }

        // login to fb
        public void CallFBLogin()
        {
            // Opens the login dialog only when no user is logged in; otherwise it logs an error
            // and requests nothing.
            if (!FB.IsLoggedIn)
            {
                Debug.Log("FBLoginBtn : FB is initialised , not logedIn ");
                // Requests the basic profile, the email address and the friend list.
                var perms = new List<string>() { "public_profile", "email", "user_friends" };
                FB.LogInWithReadPermissions(perms, this.LoginCallback);

            }
            else
            {
                Debug.Log("FBLoginBtn : FB is initialised , alreadyLoggedIn");
                Debug.LogError("AlreadyLoggedIn");
            }
            Debug.Log("Called FB");
        }

        // login callback
        private void LoginCallback(IResult result)
        {
            // A null result returns early, before FB.IsLoggedIn is checked.
            if (result == null)
            {
                Debug.Log("Null Response");
                return;
            }

            // The log branches are checked in order: error, cancel, non-empty raw result, then
            // empty.
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("Error Response:" + result.Error);
            }
            else if (result.Cancelled)
            {
                Debug.Log("Cancelled Response:" + result.RawResult);
            }
            else if (!string.IsNullOrEmpty(result.RawResult))
            {
                Debug.Log("Success Response:" + result.RawResult);
            }
            else
            {
                Debug.Log("Empty Response");
            }

            // Success is judged by FB.IsLoggedIn and not by the branches above, so a cancelled
            // dialog still logs success if a session already exists.
            if (!FB.IsLoggedIn)
            {
                Debug.Log("Login cancelled by Player");
            }
            else
            {
                Debug.Log("Login was successful!");
                lastResponse = "Login was successfull!";
            }
            Debug.Log("result" + result.RawResult);
        }

        // Calling the invitation screen and invite using FB
        private void CallAppRequestAsFriendSelector()
        {
            // If there's an Error in FriendSelectorMax, it will simply pass null data for Max,
            // disabling the functionality
            int? maxRecipients = null;
            // Example: "10" gives a limit of 10, while "ten" makes Int32.Parse throw; the message
            // is logged and the limit stays null.
            if (this.FriendSelectorMax != string.Empty)
            {
                try
                {
                    maxRecipients = Int32.Parse(this.FriendSelectorMax);
                }
                catch (Exception e)
                {
                    Debug.Log(e.Message);
                }
            }

            // Example: "a,b" becomes the array ["a", "b"]; an empty string sends null.
            string[] excludeIds = (string.Empty == this.FriendSelectorExcludeIds) ? null : this.FriendSelectorExcludeIds.Split(',');

            List<object> filters = null;
            if (!string.IsNullOrEmpty(this.FriendSelectorFilters))
            {
                try
                {
                    // The as-cast yields null when the JSON is not an array, so the filters are
                    // then sent unset.
                    filters = Json.Deserialize(this.FriendSelectorFilters) as List<object>;
                }
                catch (Exception e)
                {
                    Debug.Log("JSON Parse error");
                }
            }

            // Named arguments map each inspector field onto the dialog; the outcome arrives in
            // inviteCallBack.
            FB.AppRequest(
                message: this.FriendSelectorMessage,
                filters: filters,
                excludeIds: excludeIds,
                maxRecipients: maxRecipients,
                data: this.FriendSelectorData,
                title: this.FriendSelectorTitle,
                callback: this.inviteCallBack
                );
        }

        // react when invite is sent
        protected void inviteCallBack(IAppRequestResult result)
        {
            // Apart from this early return on null, the logging block and the reward block below
            // run one after the other.
            if (result == null)
            {
                Debug.Log("Null Response");
                return;
            }

            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("Error Response:" + result.Error);
            }
            else if (result.Cancelled)
            {
                Debug.Log("Cancelled Response:" + result.RawResult);
            }
            else if (!string.IsNullOrEmpty(result.RawResult))
            {
                // The success log counts result.To, which may be missing; the reward branch below
                // checks it too.
                Debug.Log("Success Response:" + (result.To != null ? result.To.Count() : 0) + ":::::::" + result.RawResult);
            }
            else
            {
                Debug.Log("Empty Response");
            }



            // Tests Error against null rather than emptiness, so an empty error string still
            // reaches the reward branch.
            if (result.Error != null)
            {

                Debug.Log("response fail ..");
            }
            else
            {  
                // Coins are granted only when at least one recipient is listed.
                if(result.To != null && result.To.Count() >0 )
                {
                    Debug.Log("objectArray.Count(" + result.To.Count());
                    Debug.Log("FB responce sucess for invite");

                    int GiftCount;

                    JSONNode responseJson = JSON.Parse(result.RawResult);
                    // If the raw response's "to" node turns into an empty string, the gift is 0;
                    // otherwise each recipient earns 3 coins, for example 4 friends give 12.
                    if (responseJson["to"].ToString() == string.Empty)
                    {
                        GiftCount = 0;
                    }
                    else
                    {
                        GiftCount = result.To.Count() *3;
                    }


                    // Adds to the stored coin total; a missing InGameCoins key reads as 0.
                    PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") + GiftCount);
               
                    // The notification panel is shown only for a gift other than zero.
                    if(GiftCount != 0)
                        GiftManager.instance.NotificationPanel(GiftCount);
                    else
                    {
                        Debug.Log("No Response");
                    }
                    

                }
                else
                {
                    Debug.Log("no invite ");

                }
                Debug.Log("FB responce sucess for invite");
            }
        }

        // post callback
        protected void shareCallBack(IShareResult result)
        {
            // A null result returns before any logging or reward.
            if (result == null)
            {
                Debug.Log("Null Response");
                return;
            }

            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("Error Response:" + result.Error);
            }
            else if (result.Cancelled)
            {
                Debug.Log("Cancelled Response:" + result.RawResult);
            }
            else if (!string.IsNullOrEmpty(result.RawResult))
            {
                Debug.Log("Success Response:" + result.RawResult);
            }
            else
            {
                Debug.Log("Empty Response");
            }

            // Uses the same null-only error test as inviteCallBack.
            if (result.Error != null)
            {
                Debug.Log("response fail .. :" + result.ToString());
            }
            else
            {
                // MiniJSON parses the raw result; the as-cast gives null for JSON that is not an
                // object, and the next check treats that as not posted.
                Dictionary<string, object> data = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
  
                    if (data == null || !data.ContainsKey("posted"))
                    {
                        Debug.Log(" dint post ");
                        return;
                    }

                    object posted;
                    if (data.TryGetValue("posted", out posted))
                    {
                        // The value is compared as lowercase text, so a boolean true and the
                        // string "True" both count; a successful share adds 50 coins and shows the
                        // notification.
                        if (posted.ToString().ToLower().Contains("true"))
                        {
                            Debug.Log("FB Shared!!!!!");
                            PlayerPrefs.SetInt("InGameCoins", PlayerPrefs.GetInt("InGameCoins") + 50);
                            GiftManager.instance.NotificationPanel(50);
                        }
                    }
                    else
                    {
                        Debug.Log(" dint post ");
                    }
            }
        }
    }
