// Stand-in for Unity Ads (UnityEngine.Advertisements): a shown video plays at once to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("[UnityAds] playing " + placementId + " ... finished");
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
