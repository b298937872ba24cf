// Stand-in for UnityEngine (Unity's engine API): Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int nextId;
		internal bool dead;
		internal int id = ++nextId;
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && dead; }
		public override int GetHashCode() { return id; }
		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (ReferenceEquals(b, null)) return a.dead;
			if (ReferenceEquals(a, null)) return b.dead;
			return false;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.dead; }
		internal Object RawCopy() { var o = (Object)MemberwiseClone(); o.id = ++nextId; o.dead = false; return o; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		/// <summary>
		/// Marks the root of the object's hierarchy even when a child is passed, where Unity
		/// applies it only to root objects and warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { Engine.Keep(obj); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool selfActive = true, kept, prefab;
		internal Transform tr;
		public string tag = "Untagged";
		public GameObject(string name)
		{
			this.name = name;
			tr = (Transform)Engine.AddComponent(this, typeof(Transform));
			Engine.Register(this);
		}
		public Transform transform { get { return tr; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !dead && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { if (selfActive != value) Engine.SetActive(this, value); }

		public Component AddComponent(Type t) { return Engine.AddComponent(this, t); }
		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }
		public T GetComponent<T>() { foreach (var c in comps) if (!c.dead && c is T x) return x; return default(T); }
		public Component GetComponent(string type) { foreach (var c in comps) if (!c.dead && c.GetType().Name == type) return c; return null; }
		public T[] GetComponents<T>() { var r = new List<T>(); foreach (var c in comps) if (!c.dead && c is T x) r.Add(x); return r.ToArray(); }
		public Component[] GetComponents(Type t) { return comps.FindAll(c => !c.dead && t.IsInstanceOfType(c)).ToArray(); }
		public T GetComponentInChildren<T>()
		{
			foreach (var t in tr.SelfAndBelow())
				if (t.gameObject.activeInHierarchy) foreach (var c in t.gameObject.GetComponents<T>()) return c;
			return default(T);
		}

		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			if (!Engine.Send(this, method, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string name) { foreach (var go in Engine.Live()) if (go.activeInHierarchy && go.name == name) return go; return null; }
		/// <summary>
		/// A tag that no object carries, defined or not, gives null here, unlike Unity, which
		/// throws for a tag missing from its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { foreach (var go in Engine.Live()) if (go.activeInHierarchy && go.tag == tag) return go; return null; }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.tr; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		internal virtual void EngineAwake() { }
		internal virtual void Tick(float dt) { }
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool started;
		/// <summary>
		/// Setting false sends nothing, and no code here ever sends OnDisable, whether a behaviour
		/// is disabled, deactivated or destroyed, though Unity sends OnDisable in all three cases.
		/// </summary>
		public bool enabled { get { return _enabled; } set { if (_enabled != value) { _enabled = value; Engine.EnabledChanged(this); } } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			var m = Engine.FindMethod(GetType(), methodName, 0);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var e = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { null } : null) as IEnumerator;
			return e == null ? null : Engine.StartCoroutine(this, e, methodName);
		}
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.method == methodName); }
	}

	public class Transform : Component
	{
		internal Transform par;
		internal List<Transform> kids = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return par; } set { SetParent(value, true); } }
		public Transform root { get { var t = this; while (t.par != null) t = t.par; return t; } }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, sc = lossyScale; Quaternion rot = rotation;
			bool wasActive = go.activeInHierarchy;
			if (par != null) par.kids.Remove(this);
			par = p;
			if (p != null) p.kids.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; if (p != null) { var ps = p.lossyScale; localScale = new Vector3(Div(sc.x, ps.x), Div(sc.y, ps.y), Div(sc.z, ps.z)); } else localScale = sc; }
			Engine.HierarchyChanged(go, wasActive);
		}
		static float Div(float a, float b) { return b == 0f ? a : a / b; }
		internal IEnumerable<Transform> SelfAndBelow() { yield return this; foreach (var k in kids.ToArray()) foreach (var t in k.SelfAndBelow()) yield return t; }

		public Vector3 position
		{
			get { return par == null ? localPosition : par.TransformPoint(localPosition); }
			set { localPosition = par == null ? value : par.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return par == null ? localRotation : par.rotation * localRotation; }
			set { localRotation = par == null ? value : Quaternion.Inverse(par.rotation) * value; }
		}
		public Vector3 lossyScale { get { return par == null ? localScale : Vector3.Scale(par.lossyScale, localScale); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			var v = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return par == null ? v : par.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (par != null) p = par.InverseTransformPoint(p);
			var v = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}

		public void RotateAround(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation; }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 worldUp) { var d = target - position; if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, worldUp); }
	}
}
