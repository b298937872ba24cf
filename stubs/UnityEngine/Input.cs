// Stand-in for UnityEngine (Unity's engine API): Input, Screen, IMGUI (GUI, GUILayout) and GUITexture; the host sets input for one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		Menu = 319, Mouse0 = 323, Mouse1, Mouse2
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId, tapCount;
		public Vector2 position, deltaPosition, rawPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool down, up, held;
		static Vector3 mouse;
		static List<Touch> touchList = new List<Touch>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>(), keysHeld = new HashSet<KeyCode>();
		static Vector2 lastTouch;

		public static void HostMouse(bool down, bool up, Vector3 position)
		{
			Input.down |= down; Input.up |= up; mouse = position;
			if (down) held = true;
		}
		public static void HostTouch(TouchPhase phase, Vector2 position)
		{
			var t = new Touch { fingerId = touchList.Count, tapCount = 1, phase = phase, position = position, rawPosition = position, deltaTime = 0.02f };
			t.deltaPosition = phase == TouchPhase.Began ? Vector2.zero : position - lastTouch;
			lastTouch = position;
			touchList.Add(t);
		}
		public static void HostKey(KeyCode key, bool down, bool up)
		{
			if (down) { keysDown.Add(key); keysHeld.Add(key); }
			if (up) keysUp.Add(key);
		}
		internal static void EndFrame()
		{
			if (up) held = false;
			down = up = false;
			touchList.Clear();
			foreach (var k in keysUp) keysHeld.Remove(k);
			keysDown.Clear(); keysUp.Clear();
		}
		internal static void Reset() { EndFrame(); held = false; keysHeld.Clear(); mouse = Vector3.zero; }

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		public static bool GetMouseButton(int b) { return b == 0 && (held || down); }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int i) { return touchList[i]; }
		public static bool multiTouchEnabled = true;
		public static bool touchSupported { get { return true; } }
		public static bool mousePresent { get { return true; } }
		public static Vector3 acceleration { get { return Vector3.zero; } }
		public static bool anyKey { get { return keysHeld.Count > 0 || held; } }
		public static bool anyKeyDown { get { return keysDown.Count > 0 || down; } }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return keysUp.Contains(k); }
		public static bool GetKey(KeyCode k) { return keysHeld.Contains(k) || keysDown.Contains(k); }
		public static bool GetKeyDown(string name) { return keysDown.Contains(Key(name)); }
		public static bool GetKeyUp(string name) { return keysUp.Contains(Key(name)); }
		public static bool GetKey(string name) { return GetKey(Key(name)); }
		public static bool GetButtonDown(string name) { return false; }
		public static bool GetButtonUp(string name) { return false; }
		public static bool GetButton(string name) { return false; }
		public static float GetAxis(string name) { return 0f; }
		public static float GetAxisRaw(string name) { return 0f; }
		static KeyCode Key(string name)
		{
			switch (name) { case "enter": return KeyCode.Return; case "up": return KeyCode.UpArrow; case "down": return KeyCode.DownArrow; case "left": return KeyCode.LeftArrow; case "right": return KeyCode.RightArrow; }
			if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			KeyCode k;
			return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
		}
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }
	public struct Resolution { public int width, height, refreshRate; }
	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
		public static float dpi { get { return 160f; } }
		public static bool fullScreen = true;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public sealed class GUILayoutOption { }
	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; } }
	}
	public class GUIStyleState { public Color textColor = Color.white; public Texture2D background; }
	public class GUISkin : Object { public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(), textField = new GUIStyle(); }
	public class GUIContent { public string text; public Texture image; public GUIContent(string text) { this.text = text; } public GUIContent(Texture image) { this.image = image; } }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class GUI
	{
		static List<string> presses = new List<string>(), pending = new List<string>();
		internal static List<string> shown = new List<string>();
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static bool enabled = true, changed;
		public static int depth;
		public static GUISkin skin = new GUISkin();
		internal static void Press(string label) { pending.Add(label); }
		internal static void BeginFrame() { presses.AddRange(pending); pending.Clear(); shown.Clear(); }
		internal static void EndFrame() { presses.Clear(); }
		internal static bool Pressed(string label)
		{
			shown.Add(label);
			int i = presses.IndexOf(label);
			if (i < 0 || !enabled) return false;
			presses.RemoveAt(i);
			return true;
		}
		public static void Label(Rect r, string text) { shown.Add(text); }
		public static void Label(Rect r, string text, GUIStyle style) { shown.Add(text); }
		public static void Label(Rect r, Texture t) { }
		public static void Box(Rect r, string text) { shown.Add(text); }
		public static void Box(Rect r, string text, GUIStyle style) { shown.Add(text); }
		public static bool Button(Rect r, string text) { return Pressed(text); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Pressed(text); }
		public static bool Button(Rect r, Texture t) { return false; }
		public static string TextField(Rect r, string text) { return text; }
		public static string TextField(Rect r, string text, GUIStyle style) { return text; }
		public static bool Toggle(Rect r, bool value, string text) { return Pressed(text) ? !value : value; }
		public static void DrawTexture(Rect r, Texture t) { }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m) { }
		public static float HorizontalSlider(Rect r, float v, float min, float max) { return v; }
	}
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUILayout
	{
		public static void HostPress(string label) { GUI.Press(label); }
		public static IList<string> HostLabels { get { return GUI.shown.AsReadOnly(); } }
		public static void Label(string text, params GUILayoutOption[] o) { GUI.shown.Add(text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] o) { GUI.shown.Add(text); }
		public static void Label(Texture t, params GUILayoutOption[] o) { }
		public static void Box(string text, params GUILayoutOption[] o) { GUI.shown.Add(text); }
		public static bool Button(string text, params GUILayoutOption[] o) { return GUI.Pressed(text); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] o) { return GUI.Pressed(text); }
		public static bool Button(Texture t, params GUILayoutOption[] o) { return false; }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] o) { return GUI.Pressed(text) ? !value : value; }
		public static string TextField(string text, params GUILayoutOption[] o) { return text; }
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] o) { return text; }
		public static string TextArea(string text, params GUILayoutOption[] o) { return text; }
		public static float HorizontalSlider(float v, float min, float max, params GUILayoutOption[] o) { return v; }
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect r) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 pos, params GUILayoutOption[] o) { return pos; }
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
		public static GUILayoutOption MinWidth(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption MinHeight(float h) { return new GUILayoutOption(); }
		public static GUILayoutOption ExpandWidth(bool e) { return new GUILayoutOption(); }
		public static GUILayoutOption ExpandHeight(bool e) { return new GUILayoutOption(); }
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition) { return HitTest(screenPosition, null); }
		public virtual bool HitTest(Vector3 screenPosition, Camera camera) { return false; }
	}
	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = Color.gray;
		public Rect pixelInset;
		public override bool HitTest(Vector3 p, Camera camera) { return enabled && go.activeInHierarchy && pixelInset.Contains(p); }
	}
	public sealed class GUIText : GUIElement
	{
		public string text;
		public Color color = Color.white;
		public int fontSize;
		public Vector2 pixelOffset;
	}
}
