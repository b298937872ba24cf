// Stand-in for the Facebook SDK's example-scene helpers (Facebook.Unity.Example): MenuBase draws a menu
// through IMGUI and logs results; LogView prints the log lines; Constants tells the platform.
using UnityEngine;

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		protected string Status { get; set; } = "Ready";

		protected abstract void GetGui();

		protected bool Button(string label) { return GUILayout.Button(label); }

		protected void LabelAndTextField(string label, ref string text)
		{
			GUILayout.BeginHorizontal();
			GUILayout.Label(label);
			text = GUILayout.TextField(text);
			GUILayout.EndHorizontal();
		}

		protected void HandleResult(IResult result)
		{
			Status = result == null ? "Null Response" : result.ToString();
			LogView.AddLog(Status);
		}

		void OnGUI()
		{
			GetGui();
			GUILayout.Label(Status);
		}
	}

	public class LogView : MonoBehaviour
	{
		public static void AddLog(string log)
		{
			Debug.Log("[FB log] " + log);
		}
	}

	public static class Constants
	{
		public static bool IsMobile { get { return true; } }
	}
}
