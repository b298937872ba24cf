// Stand-in for the Facebook SDK's result types (Facebook.Unity): one plain result class behind every result interface.
using System.Collections.Generic;

namespace Facebook.Unity
{
	/// <summary>
	/// These interfaces have fewer members than the SDK's, which add ResultDictionary to every
	/// result and AccessToken to login results; here only RawResult carries the data.
	/// </summary>
	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IShareResult : IResult { }
	public interface IAppRequestResult : IResult { IEnumerable<string> To { get; } }
	public interface IAppLinkResult : IResult { }
	public interface IAccessTokenRefreshResult : IResult { }
	public interface IPayResult : IResult { }

	public class Result : ILoginResult, IShareResult, IAppRequestResult, IAppLinkResult, IAccessTokenRefreshResult, IPayResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
		public IEnumerable<string> To { get; set; }
		public Result(string raw) { RawResult = raw; }
		public override string ToString()
		{
			return "Error: " + (Error ?? "none") + ", Cancelled: " + Cancelled + ", RawResult: " + RawResult;
		}
	}

	public static class AppEventName
	{
		public const string AchievementUnlocked = "fb_mobile_achievement_unlocked";
	}

	public static class AppEventParameterName
	{
		public const string Description = "fb_description";
	}
}

namespace Facebook.Unity.Canvas
{
	public static class CanvasFacebook { }
}
