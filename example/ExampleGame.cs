/*
 * Drives the game from typed text. Start registers the five scene builders, loads the first scene
 * and runs ten frames; Main then reads console lines until input ends or the game quits. Each line
 * goes through Run, which splits it into words, and then Do, which dispatches it. Commands that
 * act as player input run one frame first, then hand a touch, key, mouse press, GUI press or
 * method call to the engine and run more frames. Everything the game logs goes into Log, which
 * merges a line repeated on consecutive frames and prints after every command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The host's part: registers the scenes, runs frames and turns typed commands into player input.
public static class ExampleGame
{
	/// <summary>
	/// Instance members of any visibility; with DeclaredOnly added, each level of a class chain is
	/// searched on its own while walking base types.
	/// </summary>
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void Main()
	{
		// Start runs before any command, so the log sink and the scenes the commands act on are in
		// place.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Blank lines are skipped without an echo; every other line is echoed after "> " so
			// the transcript shows each command above its output.
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			// Run returns false once EngineHost reports a quit, which ends the loop even if more
			// input is waiting.
			if (!Run(line)) break;
		}
	}

	public static void Start()
	{
		// Debug output is held in Log, grouped, and printed only when Flush runs.
		Debug.Output = Log.Add;
		EngineHost.AddScene("Loading", LoadingScene.Build);
		EngineHost.AddScene("MenuScene", MenuScene.Build);
		EngineHost.AddScene("GameWorld", GameWorldScene.Build);
		EngineHost.AddScene("inAppStore 1", StoreScene.Build);
		EngineHost.AddScene("PluginDemo", PluginDemoScene.Build);
		EngineHost.LoadFirstScene();
		Frames(10);
		Log.Flush();
	}

	// One command line; false once the game has quit.
	public static bool Run(string commandLine)
	{
		// A null separator splits on any whitespace, so "send Ball Hit 3" gives the words send,
		// Ball, Hit and 3. An empty line or one whose first word starts with '#' does nothing.
		string[] w = commandLine.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return !EngineHost.HasQuit;
		// rest keeps everything after the first word, inner spaces included, so a name such as
		// "inAppStore 1" stays whole.
		string rest = commandLine.Trim().Substring(w[0].Length).Trim();
		try
		{
			// Do returns null on success, or else a usage or error text, which is printed after "?
			// ".
			string why = Do(w[0].ToLowerInvariant(), w, rest);
			if (why != null) Console.WriteLine("? " + why);
		}
		catch (Exception e)
		{
			// An exception from game code or from reflection is logged instead of propagating, and
			// the session continues with the next line.
			Log.Add("exception: " + e);
		}
		Log.Flush();
		return !EngineHost.HasQuit;
	}

	static string Do(string cmd, string[] w, string rest)
	{
		// f receives the swipe angle during the input test below, and wait reuses it for its
		// seconds.
		float f = 0;
		// Input comes at least a frame after the last command, so screens opened by it have started.
		bool input = cmd == "click" || cmd == "send" || cmd == "gui" || (cmd == "swipe" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
			|| (cmd == "key" && w.Length == 2 && (w[1] == "escape" || w[1] == "home"));
		// Only well-formed input commands get this leading frame; a malformed swipe or key reaches
		// its usage text without advancing time.
		if (input) Frames(1);
		switch (cmd)
		{
			case "click":
				return rest.Length == 0 ? "click what? (click NAME)" : Click(rest);
			case "swipe":
				if (!input) return "swipe DEGREES (0 = up the screen, 90 = right)";
				// The swipe begins at screen centre and ends 200 pixels away, one frame later.
				// Angle 0 gives the direction (sin 0, cos 0) = (0, 1), straight up; 90 gives (1,
				// 0), to the right.
				Vector2 c = new Vector2(Screen.width / 2f, Screen.height / 2f);
				float r = f * Mathf.Deg2Rad;
				Input.HostTouch(TouchPhase.Began, c);
				Frames(1);
				Input.HostTouch(TouchPhase.Ended, c + new Vector2(Mathf.Sin(r), Mathf.Cos(r)) * 200f);
				Frames(1);
				return null;
			case "key":
				if (!input) return "key escape | key home";
				KeyCode k = w[1] == "escape" ? KeyCode.Escape : KeyCode.Home;
				// A phone's back key: pressed and released within one frame.
				Input.HostKey(k, true, true);
				Frames(1);
				return null;
			case "wait":
				// Seconds become frames at 0.02 s each: "wait 1.5" runs 75 frames, and anything
				// under 0.01 rounds to no frames.
				if (w.Length != 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f) || f < 0) return "wait SECONDS";
				Frames(Mathf.RoundToInt(f / 0.02f));
				return null;
			case "send":
				// Words from the fourth on are rejoined with single spaces into one argument; with
				// exactly three words the argument is null.
				return w.Length < 3 ? "send OBJECT METHOD [ARG]" : Send(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null);
			case "gui":
				if (rest.Length == 0) return "gui LABEL";
				GUILayout.HostPress(rest);
				Frames(1);
				return null;
			case "friends":
				// Every word after "friends" becomes a picked friend; with none, an empty array is
				// passed.
				Facebook.Unity.FB.PickFriends(w.Skip(1).ToArray());
				return null;
			case "scene":
				if (rest.Length == 0) return "scene NAME (Loading, MenuScene, GameWorld, inAppStore 1, PluginDemo)";
				EngineHost.OpenScene(rest);
				Frames(1);
				return null;
			case "look":
				// With a name, look lists that object's public fields; without one, it lists
				// everything visible.
				if (rest.Length > 0) return LookAt(rest);
				Look();
				return null;
			case "quit":
				// Quit only sets state here; Run reads HasQuit afterwards to stop the loop.
				Application.Quit();
				return null;
		}
		return "unknown command '" + cmd + "' (click, swipe, key, wait, send, gui, friends, scene, look, quit)";
	}

	static void Frames(int n)
	{
		// Stops early once the game quits. Log.NextFrame after each frame is what lets Log merge a
		// line repeated on successive frames.
		for (int i = 0; i < n && !EngineHost.HasQuit; i++)
		{
			EngineHost.Frame();
			Log.NextFrame();
		}
	}

	/// <summary>
	/// Walks each component's class chain, stopping at MonoBehaviour, and looks at every level for
	/// an OnClick of any visibility declared there.
	/// </summary>
	static bool HasOnClick(GameObject go)
	{
		foreach (Component c in go.GetComponents(typeof(Component)))
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				if (t.GetMethod("OnClick", All | BindingFlags.DeclaredOnly) != null) return true;
		return false;
	}

	static bool IsButton(GameObject go)
	{
		// A button means an NGUI UIButton, a uGUI Button, or a script that answers OnClick.
		return go.GetComponent<UIButton>() != null || go.GetComponent<UnityEngine.UI.Button>() != null || HasOnClick(go);
	}

	static string TextOf(GameObject go)
	{
		// An NGUI label takes precedence over uGUI Text. Null means the object has neither, which
		// Click uses to skip it.
		UILabel l = go.GetComponent<UILabel>();
		if (l != null) return l.text;
		UnityEngine.UI.Text t = go.GetComponent<UnityEngine.UI.Text>();
		return t != null ? t.text : null;
	}

	static string Click(string name)
	{
		// An active object with exactly this name comes first. Failing that, the first active
		// label whose trimmed text matches is found, and its chain of parents is climbed to the
		// nearest button, so "click Next" presses the button that carries that label.
		GameObject go = EngineHost.FindActive(name);
		if (go == null)
		{
			foreach (GameObject o in EngineHost.Objects)
			{
				if (!o.activeInHierarchy || TextOf(o) == null || TextOf(o).Trim() != name) continue;
				for (Transform t = o.transform; t != null; t = t.parent)
					if (IsButton(t.gameObject)) { go = t.gameObject; break; }
				if (go != null) break;
			}
		}
		if (go == null) return "no active object or button label '" + name + "' (try look)";
		UnityEngine.UI.Button b = go.GetComponent<UnityEngine.UI.Button>();
		GUITexture g = go.GetComponent<GUITexture>();
		// A uGUI Button invokes its onClick directly. A GUITexture with no OnClick script is
		// pressed by the mouse at the centre of its pixelInset and released a frame later: an
		// inset of (560, 320, 60, 60) gives (590, 350). Anything else is sent OnClick, which
		// nothing has to answer.
		if (b != null)
			b.onClick.Invoke();
		else if (g != null && !HasOnClick(go))
		{
			Rect p = g.pixelInset;
			Vector3 at = new Vector3(p.x + p.width / 2f, p.y + p.height / 2f, 0f);
			Input.HostMouse(true, false, at);
			Frames(1);
			Input.HostMouse(false, true, at);
		}
		else
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		// One more frame, so the effects of the click are logged before Flush.
		Frames(1);
		return null;
	}

	static string Send(string objectName, string method, string arg)
	{
		GameObject go = EngineHost.FindActive(objectName);
		if (go == null) return "no active object '" + objectName + "'";
		// The first component in GetComponents order whose class chain declares the method is
		// used, and that method's parameters decide how the typed argument is read.
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			MethodInfo m = null;
			for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethod(method, All | BindingFlags.DeclaredOnly);
			if (m == null) continue;
			ParameterInfo[] ps = m.GetParameters();
			// With more than one parameter the argument is split on whitespace, one word per
			// parameter; with one parameter the whole text is a single word.
			string[] args = arg == null ? new string[0] : ps.Length > 1 ? arg.Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new[] { arg };
			// With no parameter, or a single string parameter, the call goes out as a message to
			// every component on the object, carrying an empty string when no argument was typed.
			if (ps.Length == 0 || (ps.Length == 1 && ps[0].ParameterType == typeof(string)))
				go.SendMessage(method, ps.Length == 0 ? null : (object)(arg ?? string.Empty), SendMessageOptions.DontRequireReceiver);
			else
			{
				// The counts must match: a method Foo(int a, int b) given only "3" answers "Foo
				// takes Int32 a, Int32 b".
				if (args.Length != ps.Length) return method + " takes " + string.Join(", ", ps.Select(p => p.ParameterType.Name + " " + p.Name));
				object[] vals = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
				{
					try { vals[i] = Make(args[i], ps[i].ParameterType); }
					catch (Exception) { return "cannot make a " + ps[i].ParameterType.Name + " of '" + args[i] + "'"; }
				}
				// SendMessage carries at most one value, so with several parameters the method is
				// invoked directly on the component that declares it.
				if (ps.Length == 1) go.SendMessage(method, vals[0], SendMessageOptions.DontRequireReceiver);
				else m.Invoke(c, vals);
			}
			Frames(1);
			return null;
		}
		return objectName + " has no method " + method;
	}

	// A typed word as a value of type t: a name of the enum or of a static member, Name=value pairs for
	// an object, a count of items for a list, '-' for an empty EventArgs, else a plain conversion.
	static object Make(string word, Type t)
	{
		// Strings, object and primitives are converted with the invariant culture, so "0.5" parses
		// the same in every locale. Enum names are matched ignoring case.
		if (t == typeof(string) || t == typeof(object) || t.IsPrimitive) return Convert.ChangeType(word, t, CultureInfo.InvariantCulture);
		if (t.IsEnum) return Enum.Parse(t, word, true);
		if (word == "-" && t == typeof(EventArgs)) return EventArgs.Empty;
		// A public static field or property with this name is returned as it is, provided its type
		// fits t.
		MemberInfo named = t.GetMember(word, BindingFlags.Public | BindingFlags.Static).FirstOrDefault();
		if (named is FieldInfo sf && t.IsAssignableFrom(sf.FieldType)) return sf.GetValue(null);
		if (named is PropertyInfo sp && t.IsAssignableFrom(sp.PropertyType)) return sp.GetValue(null);
		// Otherwise a new instance is needed. Activator throws when t has no parameterless
		// constructor, and Send reports the throw as "cannot make".
		object o = Activator.CreateInstance(t);
		if (o is System.Collections.IList list)
		{
			// A list is filled with new elements of its first generic argument until it holds the
			// count: "3" for a List<T> gives three default T.
			for (int n = int.Parse(word, CultureInfo.InvariantCulture); list.Count < n; ) list.Add(Activator.CreateInstance(t.GetGenericArguments()[0]));
			return o;
		}
		// Otherwise the word is read as Name=value pairs: "x=1,y=2" sets x and then y, each value
		// made recursively for its member's type. A field wins over a property of the same name,
		// and names ignore case. A value cannot contain a comma, and a pair without '=' throws
		// FormatException.
		foreach (string pair in word.Split(','))
		{
			string[] nv = pair.Split(new[] { '=' }, 2);
			if (nv.Length < 2) throw new FormatException(pair);
			const BindingFlags member = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
			FieldInfo fi = t.GetField(nv[0], member);
			PropertyInfo pi = t.GetProperty(nv[0], member);
			if (fi != null) fi.SetValue(o, Make(nv[1], fi.FieldType));
			else pi.SetValue(o, Make(nv[1], pi.PropertyType));
		}
		return o;
	}

	static string LookAt(string name)
	{
		GameObject go = EngineHost.FindActive(name);
		if (go == null) return "no active object '" + name + "'";
		// Only MonoBehaviour components are shown, each public instance field with its value or
		// "null".
		foreach (Component c in go.GetComponents(typeof(MonoBehaviour)))
			foreach (FieldInfo fi in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				Console.WriteLine(c.GetType().Name + "." + fi.Name + " = " + (fi.GetValue(c) ?? "null"));
		return null;
	}

	static void Look()
	{
		// Lists each active object that shows something: non-blank text, a sprite, a texture, a
		// button or a camera. It is indented two spaces per ancestor, and the host's drawn GUI
		// items follow.
		foreach (GameObject go in EngineHost.Objects)
		{
			if (!go.activeInHierarchy) continue;
			UISprite s = go.GetComponent<UISprite>();
			GUITexture g = go.GetComponent<GUITexture>();
			UITexture u = go.GetComponent<UITexture>();
			// A GUITexture's texture takes precedence over a UITexture's mainTexture.
			Texture tex = g != null ? g.texture : u != null ? u.mainTexture : null;
			string text = TextOf(go);
			bool button = go.GetComponent<UIButton>() != null || go.GetComponent<UnityEngine.UI.Button>() != null;
			bool cam = go.GetComponent<Camera>() != null;
			if ((text == null || text.Trim().Length == 0) && s == null && g == null && u == null && !button && !cam) continue;
			int depth = 0;
			for (Transform t = go.transform.parent; t != null; t = t.parent) depth++;
			string line = new string(' ', depth * 2) + go.name;
			if (button) line += " [button]";
			if (cam) line += " [camera]";
			if (text != null) line += " \"" + text.Replace("\n", " | ").Trim() + "\"";
			if (s != null && !string.IsNullOrEmpty(s.spriteName)) line += " sprite:" + s.spriteName;
			// An unnamed texture is shown by its size, such as "texture:1x1".
			if (tex != null) line += " texture:" + (tex.name.Length > 0 ? tex.name : tex.width + "x" + tex.height);
			Console.WriteLine(line);
		}
		foreach (string drawn in GUILayout.HostDrawn()) Console.WriteLine("gui " + drawn.Replace("\n", " | "));
	}

	// The game's log: a line repeated frame after frame is printed once with its count.
	static class Log
	{
		/// <summary>
		/// count is how many consecutive frames added the text; last is the frame of the latest
		/// add.
		/// </summary>
		class Entry { public string text; public int count = 1; public int last; }
		static readonly List<Entry> entries = new List<Entry>();
		static int frame;

		public static void Add(string line)
		{
			foreach (Entry e in entries)
				if (e.text == line && e.last >= frame - 1 && e.last != frame) { e.count++; e.last = frame; return; }
			entries.Add(new Entry { text = line, last = frame });
		}

		/// <summary>
		/// The counter only grows; Flush clears the entries but keeps the frame number.
		/// </summary>
		public static void NextFrame() { frame++; }

		public static void Flush()
		{
			foreach (Entry e in entries)
				Console.WriteLine(e.count > 1 ? e.text + " (x" + e.count + ")" : e.text);
			// Cleared, so each command prints only what was logged since the previous flush.
			entries.Clear();
		}
	}
}
