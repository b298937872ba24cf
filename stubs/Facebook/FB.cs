// Stand-in for the Facebook SDK for Unity (Facebook.Unity): init and login succeed at once as a local user,
// share answers posted, app requests answer with the friends the host picked, pay answers unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB
	{
		static List<string> picked = new List<string>();
		static int requests;

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }
		public static string AppId { get; private set; } = "local-app";

		// Host call: the friends picked in the next app request dialog (none: the dialog is cancelled).
		public static void PickFriends(params string[] names) { picked = new List<string>(names); }

		/// <summary>
		/// onHideUnity is never called here, though the SDK calls it when it hides the game and
		/// again when it shows it.
		/// </summary>
		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			Debug.Log("[FB] Init done, app " + AppId);
			if (onInitComplete != null) onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			IsLoggedIn = true;
			Debug.Log("[FB] logged in as local-user");
			Answer(callback, new Result("{\"user_id\":\"local-user\",\"access_token\":\"local-token\",\"granted_permissions\":\"" + string.Join(",", permissions ?? new string[0]) + "\"}"));
		}

		public static void LogOut()
		{
			IsLoggedIn = false;
			Debug.Log("[FB] logged out");
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Debug.Log("[FB] ShareLink " + contentURL + " \"" + contentTitle + "\": posted");
			Answer(callback, new Result("{\"posted\":true,\"id\":\"local-post\"}"));
		}

		/// <summary>
		/// The to argument is ignored: recipients come only from PickFriends, where the SDK would
		/// send the request to the ids given in to.
		/// </summary>
		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			IEnumerable<string> friends = picked.Except(excludeIds ?? new string[0]);
			if (maxRecipients.HasValue) friends = friends.Take(maxRecipients.Value);
			string[] ids = friends.ToArray();
			picked = new List<string>();
			Debug.Log("[FB] AppRequest \"" + message + "\" to " + ids.Length + " friend(s): " + string.Join(", ", ids));
			if (ids.Length == 0) {
				Answer(callback, new Result("{\"cancelled\":true}") { Cancelled = true });
				return;
			}
			string list = string.Join(",", ids.Select(id => System.Text.Json.JsonSerializer.Serialize(id)));
			Answer(callback, new Result("{\"request\":\"request-" + (++requests) + "\",\"to\":[" + list + "]}") { To = ids });
		}

		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
		{
			Answer(callback, new Result("{\"url\":\"\",\"ref\":\"\"}"));
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			Debug.Log("[FB] AppEvent " + logEvent + (valueToSum.HasValue ? " " + valueToSum : "")
				+ (parameters == null ? "" : " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}"));
		}

		public static void ActivateApp() { Debug.Log("[FB] ActivateApp"); }

		/// <summary>
		/// Callbacks run before the calling method returns, where the SDK answers later, once its
		/// dialog or request completes.
		/// </summary>
		static void Answer<T>(FacebookDelegate<T> callback, Result result) where T : IResult
		{
			if (callback != null) callback((T)(IResult)result);
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback = null)
			{
				Answer(callback, new Result("{\"access_token\":\"local-token\"}"));
			}

			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
			{
				Answer(callback, new Result("{\"url\":\"\"}"));
			}
		}

		public static class Canvas
		{
			public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null, int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null, FacebookDelegate<IPayResult> callback = null)
			{
				Debug.Log("[FB] Pay " + product + " x" + quantity + ": unpaid");
				Answer(callback, new Result("{\"error_code\":1383010,\"error_message\":\"Payment not completed\"}") { Error = "Payment not completed", Cancelled = true });
			}
		}
	}
}
