// Stand-in for UnityEngine (Unity's engine API): the player loop (scenes, life cycle, coroutines, frames, Instantiate, Destroy) and the host API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static void AddScene(string name, Action build) { Engine.scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static void LoadFirstScene() { Engine.Load(0, false); }
		public static void OpenScene(string name) { int i = Engine.SceneIndex(name); if (i >= 0) Engine.Load(i, false); else Debug.LogError("Scene '" + name + "' is not added"); }
		public static void Frame() { Engine.Frame(); }
		public static void RunFor(float seconds) { for (int n = (int)Math.Round(seconds / 0.02f); n > 0 && !Engine.quit; n--) Engine.Frame(); }
		public static bool HasQuit { get { return Engine.quit; } }
		public static void Reset() { Engine.Reset(); }
		public static IEnumerable<GameObject> Objects { get { return Engine.Live(); } }
		public static GameObject FindActive(string name) { foreach (var go in Engine.Live()) if (go.name == name && go.activeInHierarchy) return go; return null; }
		public static void MakePrefab(GameObject go) { Engine.MakePrefab(go); }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal object wait;
		internal string method;
		internal bool done;
		internal int frame;
		internal double until;
	}
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> comps = new List<Component>();
		internal static List<GameObject> prefabs = new List<GameObject>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static List<Coroutine> routines = new List<Coroutine>();
		static List<Object> doomed = new List<Object>();
		static List<KeyValuePair<int, bool>> loads = new List<KeyValuePair<int, bool>>();
		internal static bool building, inFrame, quit;
		internal static double time;
		internal static int frameCount;

		internal static IEnumerable<GameObject> Live() { foreach (var go in objects.ToArray()) if (!go.dead && !go.prefab) yield return go; }
		internal static void Register(GameObject go) { objects.Add(go); }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		internal static Component AddComponent(GameObject go, Type t)
		{
			if (t == typeof(Transform) && go.tr != null) return go.tr;
			var c = (Component)Activator.CreateInstance(t, true);
			c.go = go;
			go.comps.Add(c);
			comps.Add(c);
			if (!building && !go.prefab && go.tr != null && go.activeInHierarchy) Wake(c);
			return c;
		}

		// ---- life cycle ----
		static void Wake(Component c)
		{
			if (c.awoken || c.dead) return;
			c.awoken = true;
			c.EngineAwake();
			if (c is MonoBehaviour) Call(c, "Awake");
			if (c is Behaviour b && b.enabled && !c.dead && c.go.activeInHierarchy) Call(c, "OnEnable");
		}
		static void WakeAll() { foreach (var c in comps.ToArray()) if (!c.awoken && !c.dead && !c.go.prefab && c.go.activeInHierarchy) Wake(c); }
		static void Enabled(Component c, bool on)
		{
			if (building || c.go.prefab) return;
			if (on) { if (!c.awoken) Wake(c); else if (c is Behaviour b && b.enabled) Call(c, "OnEnable"); }
			else if (c is MonoBehaviour m) StopCoroutines(m, r => true);
		}
		internal static void EnabledChanged(Behaviour b) { if (b.awoken && !b.dead && b.go.activeInHierarchy && !building && b.enabled) Call(b, "OnEnable"); }
		internal static void SetActive(GameObject go, bool v) { bool was = go.activeInHierarchy; go.selfActive = v; HierarchyChanged(go, was); }
		internal static void HierarchyChanged(GameObject go, bool rootWas)
		{
			foreach (var t in go.tr.SelfAndBelow())
			{
				bool was = rootWas;
				for (var p = t; p != go.tr && was; p = p.par) was = p.go.selfActive;
				bool now = t.go.activeInHierarchy;
				if (was != now) foreach (var c in t.go.comps.ToArray()) if (!c.dead) Enabled(c, now);
			}
		}

		// ---- messages ----
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name, int argc)
		{
			var key = (type, name, argc);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
					{
						if (m.GetParameters().Length == argc) { found = m; break; }
						if (found == null) found = m;
					}
			methods[key] = found;
			return found;
		}
		internal static bool Call(Component c, string name, object arg = null, bool hasArg = false)
		{
			var m = FindMethod(c.GetType(), name, hasArg ? 1 : 0);
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1) args = new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				var r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb && !mb.dead) StartCoroutine(mb, e, name);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}
		internal static void Broadcast(string method, object value)
		{
			foreach (var c in comps.ToArray()) if (c is MonoBehaviour && c.awoken && !c.dead && !c.go.prefab && c.go.activeInHierarchy) Call(c, method, value, value != null);
		}
		internal static bool Send(GameObject go, string method, object value)
		{
			bool any = false;
			foreach (var c in go.comps.ToArray()) if (c is MonoBehaviour && !c.dead) any |= Call(c, method, value, value != null);
			return any;
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e, string method)
		{
			if (e == null) return null;
			if (!owner.go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!"); return null; }
			var co = new Coroutine { owner = owner, root = e, method = method };
			routines.Add(co);
			Step(co);
			return co;
		}
		static void Step(Coroutine co)
		{
			if (co.owner.dead) { co.done = true; return; }
			bool more;
			try { more = co.root.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); co.done = true; return; }
			if (co.done) return;
			if (!more) { co.done = true; return; }
			var y = co.root.Current;
			co.wait = y;
			co.frame = inFrame ? frameCount : frameCount - 1;
			if (y is WaitForSeconds w) co.until = time + w.seconds - 1e-6;
		}
		/// <summary>
		/// Anything yielded other than WaitForSeconds or WWW, a Coroutine included, resumes on the
		/// next frame, whereas Unity holds a coroutine that yields another Coroutine until that one
		/// finishes.
		/// </summary>
		static bool Ready(Coroutine co)
		{
			if (frameCount <= co.frame) return false;
			if (co.wait is WaitForSeconds) return time >= co.until;
			if (co.wait is WWW www) { www.Finish(); return true; } // the frame waits for the reply, so a run does not depend on the network's speed
			return true;
		}
		static void AdvanceRoutines()
		{
			foreach (var co in routines.ToArray()) if (!co.done && Ready(co)) Step(co);
			routines.RemoveAll(c => c.done);
		}
		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (var co in routines) if (co.owner == (object)owner && which(co)) co.done = true;
		}

		// ---- frame ----
		static bool Runs(Component c) { return c is MonoBehaviour b && !b.dead && b.awoken && b.enabled && !b.go.prefab && b.go.activeInHierarchy; }
		/// <summary>
		/// A frame sends only Start, Update and OnGUI, so FixedUpdate and LateUpdate are never
		/// called, and physics steps once per frame by that frame's deltaTime; Unity runs
		/// FixedUpdate and physics at a fixed timestep, zero or more times per frame, and
		/// LateUpdate after all Updates.
		/// </summary>
		internal static void Frame()
		{
			if (quit) return;
			inFrame = true;
			float dt = Time.deltaTime;
			var snap = comps.ToArray();
			foreach (var c in snap) if (Runs(c) && !((Behaviour)c).started) { ((Behaviour)c).started = true; Call(c, "Start"); }
			foreach (var c in snap) if (Runs(c) && ((Behaviour)c).started) Call(c, "Update");
			Flush();
			AdvanceRoutines();
			Flush();
			foreach (var c in snap) if (!c.dead && c.awoken && !(c is MonoBehaviour) && !c.go.prefab && c.go.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) c.Tick(dt);
			Physics.Step(dt);
			Flush();
			GUI.BeginFrame();
			// OnGUI is sent once per frame here, where Unity sends it at least twice per frame,
			// for layout and for repaint, and again for each input event.
			foreach (var c in comps.ToArray()) if (Runs(c) && ((Behaviour)c).started) Call(c, "OnGUI");
			Flush();
			var todo = loads.ToArray();
			loads.Clear();
			foreach (var l in todo) Load(l.Key, l.Value);
			Input.EndFrame();
			GUI.EndFrame();
			time += dt;
			frameCount++;
			inFrame = false;
			comps.RemoveAll(c => c.dead);
			objects.RemoveAll(g => g.dead);
		}
		internal static void RequestLoad(int index, bool additive)
		{
			if (index < 0) return;
			if (index >= scenes.Count) { Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings."); return; }
			loads.Add(new KeyValuePair<int, bool>(index, additive));
		}
		internal static void Load(int index, bool additive)
		{
			if (!additive)
			{
				foreach (var go in objects.ToArray()) if (!go.dead && !go.prefab && go.tr.par == null && !go.kept) DestroyNow(go);
			}
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			WakeAll();
		}
		internal static void Reset()
		{
			foreach (var go in objects.ToArray()) if (!go.dead && go.tr.par == null) DestroyNow(go);
			foreach (var go in prefabs) go.dead = true;
			objects.Clear(); comps.Clear(); prefabs.Clear(); scenes.Clear(); routines.Clear(); doomed.Clear(); loads.Clear();
			building = inFrame = quit = false;
			time = 0; frameCount = 0;
			Time.timeScale = 1f;
			Input.Reset();
			GUI.EndFrame();
			Physics.Reset();
			PlayerPrefs.Load();
			Random.Reseed();
		}
		internal static void MakePrefab(GameObject go)
		{
			if (go.tr.par != null) { go.tr.par.kids.Remove(go.tr); go.tr.par = null; }
			foreach (var t in go.tr.SelfAndBelow())
			{
				t.go.prefab = true;
				objects.Remove(t.go);
				foreach (var c in t.go.comps) if (c is MonoBehaviour m) StopCoroutines(m, r => true);
			}
			prefabs.Add(go);
		}

		// ---- destroy ----
		internal static void Destroy(Object obj)
		{
			if (!obj) return;
			if (inFrame) doomed.Add(obj);
			else DestroyNow(obj);
		}
		static void Flush()
		{
			while (doomed.Count > 0) { var o = doomed[0]; doomed.RemoveAt(0); DestroyNow(o); }
		}
		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (var k in go.tr.kids.ToArray()) DestroyNow(k.go);
				foreach (var c in go.comps.ToArray()) DestroyComponent(c);
				go.dead = true;
				if (go.tr.par != null) go.tr.par.kids.Remove(go.tr);
			}
			else if (obj is Transform tr) DestroyNow(tr.go);
			else if (obj is Component c) { DestroyComponent(c); c.go.comps.Remove(c); }
			else obj.dead = true;
		}
		static void DestroyComponent(Component c)
		{
			if (c.dead) return;
			if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy");
			if (c is MonoBehaviour m) StopCoroutines(m, r => true);
			c.dead = true;
		}
		internal static void Keep(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.go;
			if (go != null) go.tr.root.go.kept = true;
		}

		// ---- instantiate ----
		internal static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.go;
			var map = new Dictionary<Object, Object>();
			var root = CloneTree(src, map);
			root.name = src.name + "(Clone)";
			root.tr.localPosition = src.tr.position;
			root.tr.localRotation = src.tr.rotation;
			foreach (var kv in map) if (kv.Value is Component cc && !(cc is Transform)) Remap(cc, map);
			if (!building) foreach (var t in root.tr.SelfAndBelow()) if (t.go.activeInHierarchy) foreach (var c in t.go.comps.ToArray()) Wake(c);
			return map[original];
		}
		static GameObject CloneTree(GameObject g, Dictionary<Object, Object> map)
		{
			var n = new GameObject(g.name);
			n.tag = g.tag; n.selfActive = g.selfActive;
			n.tr.localPosition = g.tr.localPosition; n.tr.localRotation = g.tr.localRotation; n.tr.localScale = g.tr.localScale;
			map[g] = n; map[g.tr] = n.tr;
			foreach (var c in g.comps)
			{
				if (c is Transform || c.dead) continue;
				// Every field is copied, private ones included, and lists and other reference
				// values stay shared with the original unless Remap or AfterClone replaces them;
				// Unity's Instantiate copies only serialized fields and gives the clone its own
				// copies of them.
				var cc = (Component)c.RawCopy();
				cc.go = n; cc.awoken = false;
				if (cc is Behaviour b) b.started = false;
				cc.AfterClone();
				n.comps.Add(cc); comps.Add(cc);
				map[c] = cc;
			}
			foreach (var k in g.tr.kids)
			{
				var kc = CloneTree(k.go, map);
				kc.tr.par = n.tr; n.tr.kids.Add(kc.tr);
			}
			return n;
		}
		static Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			List<FieldInfo> fs;
			if (!fieldCache.TryGetValue(c.GetType(), out fs))
			{
				fs = new List<FieldInfo>();
				for (var t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.FieldType.IsPrimitive && f.FieldType != typeof(string) && !f.IsInitOnly) fs.Add(f);
				fieldCache[c.GetType()] = fs;
			}
			foreach (var f in fs)
			{
				var v = f.GetValue(c);
				Object m;
				if (v is Object o) { if (map.TryGetValue(o, out m)) f.SetValue(c, m); }
				else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
				{
					var na = (Array)a.Clone();
					for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is Object e && map.TryGetValue(e, out m)) na.SetValue(m, i);
					f.SetValue(c, na);
				}
				else if (v is IList l && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
				{
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (var e in l) nl.Add(e is Object eo && map.TryGetValue(eo, out m) ? m : e);
					f.SetValue(c, nl);
				}
			}
		}
	}
}
