// Stand-in for UnityEngine (Unity's engine API): Input, Screen, IMGUI (GUI, GUILayout) and GUITexture; the host sets input for one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Buffers the mouse, touch and key input that the host feeds in through the Host calls,
	/// answers queries from those buffers until EndFrame clears them, and records IMGUI labels and
	/// buttons as text.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27, Home = 278 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool down, up;
		static Vector3 mouse;
		static List<Touch> touchList = new List<Touch>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static void HostMouse(bool down, bool up, Vector3 position)
		{
			Input.down |= down; Input.up |= up; mouse = position;
		}
		public static void HostTouch(TouchPhase phase, Vector2 position)
		{
			touchList.Add(new Touch { phase = phase, position = position });
		}
		public static void HostKey(KeyCode key, bool down, bool up)
		{
			if (down) keysDown.Add(key);
			if (up) keysUp.Add(key);
		}
		internal static void EndFrame()
		{
			down = up = false;
			touchList.Clear();
			keysDown.Clear(); keysUp.Clear();
		}
		internal static void Reset() { EndFrame(); mouse = Vector3.zero; }

		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// Only button 0 is ever reported, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return keysUp.Contains(k); }
		/// <summary>
		/// An unknown key name gives false here, unlike Unity, which throws an ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return keysDown.Contains(Key(name)); }
		public static bool GetKeyUp(string name) { return keysUp.Contains(Key(name)); }
		static KeyCode Key(string name)
		{
			KeyCode k;
			return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
		}
	}

	public static class Screen
	{
		public static int width { get; } = 800;
		public static int height { get; } = 480;
	}

	public static class GUI
	{
		static List<string> presses = new List<string>(), pending = new List<string>();
		internal static readonly List<string> drawn = new List<string>();	// the labels and buttons of the last frame
		internal static void Press(string label) { pending.Add(label); }
		internal static void BeginFrame() { presses.AddRange(pending); pending.Clear(); drawn.Clear(); }
		internal static void EndFrame() { presses.Clear(); }
		internal static bool Pressed(string label)
		{
			int i = presses.IndexOf(label);
			if (i < 0) return false;
			presses.RemoveAt(i);
			return true;
		}
	}

	public static class GUILayout
	{
		public static void HostPress(string label) { GUI.Press(label); }
		public static IList<string> HostDrawn() { return GUI.drawn; }
		public static void Label(string text) { GUI.drawn.Add("label \"" + text + "\""); }
		public static bool Button(string text) { GUI.drawn.Add("button \"" + text + "\""); return GUI.Pressed(text); }
		public static string TextField(string text) { return text; }
		public static void Space(float pixels) { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest(Vector3 p) { return enabled && go.activeInHierarchy && pixelInset.Contains(p); }
	}
}
