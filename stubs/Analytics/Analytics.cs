// Stand-ins for the analytics SDKs (Flurry for Android, appICE): each call is printed.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Analytics
{
	/// <summary>
	/// Calls here only log, whereas the Flurry SDK records sessions and events and uploads them.
	/// </summary>
	public static class FlurryAndroid
	{
		public static void Init(string apiKey) { Debug.Log("[Flurry] init " + apiKey); }
		public static void OnStartSession() { Debug.Log("[Flurry] session started"); }
		public static void OnEndSession() { Debug.Log("[Flurry] session ended"); }
		public static void LogEvent(string eventName) { Debug.Log("[Flurry] event " + eventName); }
	}
}

namespace semusi
{
	public static class appICE
	{
		public static void tagEvent(string name) { Debug.Log("[appICE] event " + name); }

		public static void tagEvent(string name, Dictionary<string, string> data)
		{
			Debug.Log("[appICE] event " + name + " {" + string.Join(", ", data.Select(p => p.Key + "=" + p.Value)) + "}");
		}
	}
}
