// Stand-in for UnityEngine (Unity's engine API): Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }
	public enum HideFlags { None = 0, HideInHierarchy = 1, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int nextId;
		internal bool dead;
		internal int id = ++nextId;
		string _name = "";
		public HideFlags hideFlags;
		public virtual string name { get { return _name; } set { _name = value; } }
		public int GetInstanceID() { return id; }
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

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		public static void DestroyImmediate(Object obj, bool allowAssets) { Engine.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object obj) { Engine.Keep(obj); }
		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Engine.Instantiate(original, position, rotation, parent); }
		public static Object Instantiate(Object original, Transform parent) { return Engine.Instantiate(original, null, null, parent); }
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Engine.Instantiate(original, null, null, parent, worldPositionStays); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Instantiate(original, position, rotation, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Instantiate(original, null, null, parent); }
		public static Object FindObjectOfType(Type t) { var a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type t)
		{
			var r = new List<Object>();
			foreach (var go in Engine.Live())
				if (go.activeInHierarchy)
				{
					if (t.IsInstanceOfType(go)) r.Add(go);
					foreach (var c in go.comps) if (t.IsInstanceOfType(c)) r.Add(c);
				}
			return r.ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool selfActive = true, kept, prefab;
		internal Transform tr;
		public string tag = "Untagged";
		public int layer;
		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			tr = (Transform)Engine.AddComponent(this, typeof(Transform));
			Engine.Register(this);
			foreach (var t in components) AddComponent(t);
		}
		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !dead && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public bool isStatic;
		public void SetActive(bool value) { if (selfActive != value) Engine.SetActive(this, value); }
		public void SetActiveRecursively(bool value) { foreach (var t in tr.SelfAndBelow()) t.gameObject.SetActive(value); }
		public bool CompareTag(string t) { return tag == t; }

		public Component AddComponent(Type t) { return Engine.AddComponent(this, t); }
		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }
		public Component GetComponent(Type t) { foreach (var c in comps) if (!c.dead && t.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() { foreach (var c in comps) if (!c.dead && c is T x) return x; return default(T); }
		public Component GetComponent(string type) { foreach (var c in comps) if (!c.dead && c.GetType().Name == type) return c; return null; }
		public T[] GetComponents<T>() { var r = new List<T>(); foreach (var c in comps) if (!c.dead && c is T x) r.Add(x); return r.ToArray(); }
		public Component[] GetComponents(Type t) { return comps.FindAll(c => !c.dead && t.IsInstanceOfType(c)).ToArray(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var r = new List<T>();
			foreach (var t in tr.SelfAndBelow())
				if (includeInactive || t.gameObject.activeInHierarchy) r.AddRange(t.gameObject.GetComponents<T>());
			return r.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { var a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default(T); }
		public Component GetComponentInChildren(Type type)
		{
			foreach (var t in tr.SelfAndBelow()) if (t.gameObject.activeInHierarchy) { var c = t.gameObject.GetComponent(type); if (c != null) return c; }
			return null;
		}
		public T GetComponentInParent<T>()
		{
			for (var t = tr; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var r = new List<T>();
			for (var t = tr; t != null; t = t.parent) r.AddRange(t.gameObject.GetComponents<T>());
			return r.ToArray();
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			if (!Engine.Send(this, method, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void SendMessageUpwards(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (var t = tr; t != null; t = t.parent) t.gameObject.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
		}
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (var t in tr.SelfAndBelow()) if (t.gameObject.activeInHierarchy) Engine.Send(t.gameObject, method, value);
		}

		public static GameObject Find(string name)
		{
			bool path = name.Contains("/");
			string n = name.TrimStart('/');
			foreach (var go in Engine.Live())
				if (go.activeInHierarchy && (path ? go.tr.Path() == n || name[0] != '/' && go.tr.Path().EndsWith("/" + n) : go.name == name))
					return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { foreach (var go in Engine.Live()) if (go.activeInHierarchy && go.tag == tag) return go; return null; }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var r = new List<GameObject>();
			foreach (var go in Engine.Live()) if (go.activeInHierarchy && go.tag == tag) r.Add(go);
			return r.ToArray();
		}
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString());
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>(); else go.AddComponent<BoxCollider>();
			go.AddComponent<MeshRenderer>();
			return go;
		}
	}
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Component : Object
	{
		internal GameObject go;
		internal int order;
		internal bool awoken;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.tr; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Animation animation { get { return go.GetComponent<Animation>(); } }
		public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
		public Camera camera { get { return go.GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public bool CompareTag(string t) { return go.tag == t; }
		public Component GetComponent(Type t) { return go.GetComponent(t); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component[] GetComponents(Type t) { return go.GetComponents(t); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { return go.GetComponentsInParent<T>(includeInactive); }
		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, SendMessageOptions options) { go.SendMessage(method, options); }
		public void SendMessage(string method, object value, SendMessageOptions options) { go.SendMessage(method, value, options); }
		public void SendMessageUpwards(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.SendMessageUpwards(method, value, options); }
		public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.BroadcastMessage(method, value, options); }
		internal virtual void EngineAwake() { }
		internal virtual void Tick(float dt) { }
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool started;
		public bool enabled { get { return _enabled; } set { if (_enabled != value) { _enabled = value; Engine.EnabledChanged(this); } } }
		public bool isActiveAndEnabled { get { return _enabled && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = Engine.FindMethod(GetType(), methodName, value != null ? 1 : 0);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var e = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null) as IEnumerator;
			return e == null ? null : Engine.StartCoroutine(this, e, methodName);
		}
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.method == methodName); }
		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.root == routine); }
		public void StopCoroutine(Coroutine routine) { Engine.StopCoroutines(this, c => c == routine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this, c => c.invoke == null); }
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Invoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.StopCoroutines(this, c => c.invoke != null); }
		public void CancelInvoke(string methodName) { Engine.StopCoroutines(this, c => c.invoke == methodName); }
		public bool IsInvoking(string methodName) { return Engine.HasCoroutine(this, c => c.invoke == methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform par;
		internal List<Transform> kids = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return par; } set { SetParent(value, true); } }
		public Transform root { get { var t = this; while (t.par != null) t = t.par; return t; } }
		public int childCount { get { return kids.Count; } }
		public Transform GetChild(int i) { return kids[i]; }
		public IEnumerator GetEnumerator() { return kids.ToArray().GetEnumerator(); }
		public int GetSiblingIndex() { return par == null ? 0 : par.kids.IndexOf(this); }
		public void SetSiblingIndex(int i) { if (par != null) { par.kids.Remove(this); par.kids.Insert(Math.Min(i, par.kids.Count), this); } }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public bool hasChanged;

		public void SetParent(Transform p) { SetParent(p, true); }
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
		public void DetachChildren() { foreach (var k in kids.ToArray()) k.SetParent(null, true); }
		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
			{
				Transform found = null;
				foreach (var k in t.kids) if (k.go.name == part) { found = k; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		public Transform FindChild(string n) { return Find(n); }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.par) if (t == p) return true; return false; }
		internal IEnumerable<Transform> SelfAndBelow() { yield return this; foreach (var k in kids.ToArray()) foreach (var t in k.SelfAndBelow()) yield return t; }
		internal string Path() { return par == null ? go.name : par.Path() + "/" + go.name; }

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
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			var v = localRotation * Vector3.Scale(localScale, p) + localPosition;
			return par == null ? v : par.TransformPoint(v);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (par != null) p = par.InverseTransformPoint(p);
			var v = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(Vector3 t, Space space) { position += space == Space.Self ? rotation * t : t; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space space) { Translate(new Vector3(x, y, z), space); }
		public void Translate(Vector3 t, Transform relativeTo) { position += relativeTo != null ? relativeTo.rotation * t : t; }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space space)
		{
			var q = Quaternion.Euler(euler);
			if (space == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space space) { Rotate(new Vector3(x, y, z), space); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space space)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			if (space == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void RotateAround(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation; }
		public void RotateAroundLocal(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 worldUp) { var d = target - position; if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, worldUp); }
	}
}
