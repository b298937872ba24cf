// Stand-in for UnityEngine (Unity's engine API): textures, sprites, audio, legacy Animation, Animator, Camera, Renderer/Material, WWW.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public int width, height;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}
	public class Texture2D : Texture
	{
		internal byte[] data;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public bool LoadImage(byte[] bytes)
		{
			data = bytes;
			if (bytes == null || bytes.Length < 24) return false;
			if (bytes[0] == 0x89 && bytes[1] == 'P') { width = BE(bytes, 16); height = BE(bytes, 20); return true; }
			for (int i = 2; bytes[0] == 0xFF && i + 9 < bytes.Length;)
			{
				if (bytes[i] != 0xFF) return false;
				int m = bytes[i + 1], len = bytes[i + 2] << 8 | bytes[i + 3];
				if (m >= 0xC0 && m <= 0xC3) { height = bytes[i + 5] << 8 | bytes[i + 6]; width = bytes[i + 7] << 8 | bytes[i + 8]; return true; }
				i += 2 + len;
			}
			return false;
		}
		static int BE(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
		public byte[] EncodeToPNG() { return data; }
		public void Apply() { }
		public void SetPixel(int x, int y, Color c) { }
		public Color GetPixel(int x, int y) { return Color.white; }
	}
	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect, textureRect;
		public Vector2 pivot;
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) { return new Sprite { texture = t, rect = r, textureRect = r, pivot = pivot, name = t != null ? t.name : "" }; }
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float pixelsPerUnit) { return Create(t, r, pivot); }
	}

	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
		public int frequency = 44100, channels = 1;
		public int samples { get { return (int)(length * frequency); } }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{ return new AudioClip { name = name, frequency = frequency, channels = channels, length = lengthSamples / (float)frequency }; }
	}
	public static class AudioListener { public static float volume = 1f; public static bool pause; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true, ignoreListenerPause, ignoreListenerVolume;
		public float volume = 1f, pitch = 1f, spatialBlend, minDistance = 1f, maxDistance = 500f;
		public int priority = 128;
		public float time;
		bool playing, paused;
		public bool isPlaying { get { return playing && !paused; } }
		internal override void EngineAwake() { if (playOnAwake && clip != null && enabled) Play(); }
		internal override void Tick(float dt)
		{
			if (!isPlaying) return;
			time += dt * Math.Abs(pitch);
			if (clip == null) playing = false;
			else if (time >= clip.length) { if (loop) time %= clip.length; else { playing = false; time = 0f; } }
		}
		bool Audible { get { return !mute && volume > 0f && AudioListener.volume > 0f && !AudioListener.pause; } }
		public void Play() { playing = true; paused = false; time = 0f; if (clip != null && Audible) Debug.Log("Audio: play " + clip.name + (loop ? " (loop)" : "") + " on " + name); }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { if (playing && clip != null) Debug.Log("Audio: stop " + clip.name + " on " + name); playing = paused = false; time = 0f; }
		public void Pause() { paused = true; }
		public void UnPause() { paused = false; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && Audible && volumeScale > 0f) Debug.Log("Audio: play " + c.name + " once on " + name); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume = 1f) { if (c != null && volume > 0f && AudioListener.volume > 0f) Debug.Log("Audio: play " + c.name + " at " + p); }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public float frameRate = 30f;
		public WrapMode wrapMode;
		public bool legacy = true;
	}
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, time, weight, normalizedSpeed;
		public bool enabled;
		public int layer;
		public WrapMode wrapMode;
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
	}
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		List<string> queue = new List<string>();
		public AnimationClip clip;
		public bool playAutomatically = true, animatePhysics;
		public WrapMode wrapMode;
		public AnimationState this[string name] { get { return State(name); } }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
		AnimationState State(string name)
		{
			var s = states.Find(x => x.name == name);
			if (s == null) { s = new AnimationState { name = name, clip = new AnimationClip { name = name } }; states.Add(s); }
			return s;
		}
		public void AddClip(AnimationClip c, string name)
		{
			var s = State(name);
			s.clip = c;
			s.wrapMode = c.wrapMode;
			if (clip == null) clip = c;
		}
		public void RemoveClip(string name) { states.RemoveAll(x => x.name == name); }
		public AnimationClip GetClip(string name) { return State(name).clip; }
		public int GetClipCount() { return states.Count; }
		public bool isPlaying { get { return states.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { var s = states.Find(x => x.name == name); return s != null && s.enabled; }
		public bool Play() { return clip != null && Play(DefaultName()); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			foreach (var o in states) o.enabled = false;
			queue.Clear();
			var s = State(name);
			s.enabled = true; s.time = 0f; s.weight = 1f;
			return true;
		}
		string DefaultName() { var s = states.Find(x => x.clip == clip); return s != null ? s.name : clip.name; }
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
		public void Blend(string name, float targetWeight = 1f, float fadeLength = 0.3f) { var s = State(name); if (!s.enabled) { s.enabled = true; s.time = 0f; } s.weight = targetWeight; }
		public AnimationState PlayQueued(string name) { return PlayQueued(name, QueueMode.CompleteOthers); }
		public AnimationState PlayQueued(string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) Play(name); else queue.Add(name);
			return State(name);
		}
		public AnimationState CrossFadeQueued(string name, float fadeLength = 0.3f, QueueMode mode = QueueMode.CompleteOthers) { return PlayQueued(name, mode); }
		public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0f; } queue.Clear(); }
		public void Stop(string name) { var s = states.Find(x => x.name == name); if (s != null) { s.enabled = false; s.time = 0f; } }
		public void Rewind() { foreach (var s in states) s.time = 0f; }
		public void Rewind(string name) { State(name).time = 0f; }
		public void Sample() { }
		internal override void EngineAwake() { if (playAutomatically && clip != null && enabled) Play(); }
		internal override void Tick(float dt)
		{
			bool ended = false;
			foreach (var s in states)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				var wm = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				if (wm == WrapMode.Loop || wm == WrapMode.PingPong || wm == WrapMode.ClampForever) continue;
				if (s.speed >= 0f ? s.time >= s.length : s.time <= 0f) { s.enabled = false; ended = true; }
			}
			if (ended && !isPlaying && queue.Count > 0) { var n = queue[0]; queue.RemoveAt(0); var rest = queue.ToArray(); Play(n); queue.AddRange(rest); }
		}
		internal override void AfterClone()
		{
			states = states.Select(s => new AnimationState { name = s.name, clip = s.clip, speed = s.speed, time = s.time, weight = s.weight, enabled = s.enabled, layer = s.layer, wrapMode = s.wrapMode }).ToList();
			queue = new List<string>(queue);
		}
	}

	public class RuntimeAnimatorController : Object { }
	public struct AnimatorStateInfo { public float normalizedTime, length; public int fullPathHash, shortNameHash; public bool IsName(string n) { return false; } }
	public class Animator : Behaviour
	{
		Dictionary<string, object> values = new Dictionary<string, object>();
		public float speed = 1f;
		public bool applyRootMotion;
		public RuntimeAnimatorController runtimeAnimatorController;
		public string currentState;
		T Get<T>(string n) { object v; return values.TryGetValue(n, out v) && v is T t ? t : default(T); }
		public void SetBool(string n, bool v) { values[n] = v; }
		public bool GetBool(string n) { return Get<bool>(n); }
		public void SetFloat(string n, float v) { values[n] = v; }
		public float GetFloat(string n) { return Get<float>(n); }
		public void SetInteger(string n, int v) { values[n] = v; }
		public int GetInteger(string n) { return Get<int>(n); }
		public void SetTrigger(string n) { values[n] = true; }
		public void ResetTrigger(string n) { values[n] = false; }
		public void Play(string state) { currentState = state; }
		public void Play(string state, int layer) { currentState = state; }
		public void CrossFade(string state, float t) { currentState = state; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo(); }
		internal override void AfterClone() { values = new Dictionary<string, object>(values); }
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, depth, orthographicSize = 5f, nearClipPlane = 0.3f, farClipPlane = 1000f;
		public bool orthographic;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float aspect { get { return pixelWidth / (float)pixelHeight; } }
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (var go in Engine.Live())
					if (go.activeInHierarchy) { var c = go.GetComponent<Camera>(); if (c != null && c.enabled) { if (go.tag == "MainCamera") return c; if (first == null) first = c; } }
				return first;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return Engine.Live().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).OrderBy(c => c.depth).ToArray(); } }
		float Half { get { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float s = orthographic ? 1f : l.z;
			if (s == 0f) s = 1e-6f;
			return new Vector3(0.5f + l.x / s / (Half * aspect) * 0.5f, 0.5f + l.y / s / Half * 0.5f, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * pixelWidth + pixelRect.x, v.y * pixelHeight + pixelRect.y, v.z); }
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float x = (v.x - 0.5f) * 2f * Half * aspect, y = (v.y - 0.5f) * 2f * Half;
			var l = orthographic ? new Vector3(x, y, v.z) : new Vector3(x * v.z, y * v.z, v.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3((p.x - pixelRect.x) / pixelWidth, (p.y - pixelRect.y) / pixelHeight, p.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
		public Ray ViewportPointToRay(Vector3 v)
		{
			var far = ViewportToWorldPoint(new Vector3(v.x, v.y, 1f));
			var o = orthographic ? ViewportToWorldPoint(new Vector3(v.x, v.y, 0f)) : transform.position;
			return new Ray(o, far - o);
		}
		public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
	}

	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
		public int renderQueue = 2000;
		Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { if (source != null) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; props = new Dictionary<string, object>(source.props); } }
		public void SetColor(string n, Color c) { if (n == "_Color") color = c; else props[n] = c; }
		public Color GetColor(string n) { object v; return n == "_Color" ? color : props.TryGetValue(n, out v) ? (Color)v : Color.clear; }
		public void SetTexture(string n, Texture t) { if (n == "_MainTex") mainTexture = t; else props[n] = t; }
		public Texture GetTexture(string n) { object v; return n == "_MainTex" ? mainTexture : props.TryGetValue(n, out v) ? v as Texture : null; }
		public void SetFloat(string n, float f) { props[n] = f; }
		public float GetFloat(string n) { object v; return props.TryGetValue(n, out v) && v is float f ? f : 0f; }
		public bool HasProperty(string n) { return n == "_Color" || n == "_MainTex" || props.ContainsKey(n); }
	}
	public class Renderer : Component
	{
		Material shared;
		bool own;
		public bool enabled = true, receiveShadows = true, castShadows = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public bool isVisible { get { return enabled && go.activeInHierarchy; } }
		public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }
		public Material material
		{
			get { if (!own) { shared = shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material((Shader)null); own = true; } return shared; }
			set { shared = value; own = true; }
		}
		public Material[] materials { get { return new[] { material }; } set { material = value.Length > 0 ? value[0] : null; } }
		public Material[] sharedMaterials { get { return new[] { shared }; } set { sharedMaterial = value.Length > 0 ? value[0] : null; } }
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
		internal override void AfterClone() { own = false; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string name, string value) { fields.Add(new KeyValuePair<string, string>(name, value)); }
		public void AddField(string name, int value) { AddField(name, value.ToString()); }
		public byte[] data { get { return System.Text.Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)))); } }
	}

	public class WWW : YieldInstruction, IDisposable
	{
		static Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
		readonly Task<HttpResponseMessage> request;
		byte[] body;
		string err;
		bool read;
		public string url { get; private set; }
		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form.data) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			try
			{
				var msg = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (postData != null) { msg.Content = new ByteArrayContent(postData); msg.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded"); }
				if (headers != null) foreach (var h in headers) msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
				request = Client(url).SendAsync(msg);
			}
			catch (Exception e) { err = e.Message; read = true; }
		}
		static HttpClient Client(string url)
		{
			string proxy = Environment.GetEnvironmentVariable(url.StartsWith("https:") ? "https_proxy" : "http_proxy");
			if (string.IsNullOrEmpty(proxy)) proxy = Environment.GetEnvironmentVariable(url.StartsWith("https:") ? "HTTPS_PROXY" : "HTTP_PROXY");
			if (string.IsNullOrEmpty(proxy)) proxy = "";
			lock (clients)
			{
				HttpClient c;
				if (!clients.TryGetValue(proxy, out c))
				{
					var h = new HttpClientHandler { UseProxy = proxy != "", Proxy = proxy != "" ? new WebProxy(proxy) : null };
					clients[proxy] = c = new HttpClient(h) { Timeout = TimeSpan.FromSeconds(15) };
				}
				return c;
			}
		}
		public bool isDone { get { return read || request.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		internal void Finish()
		{
			if (read) return;
			read = true;
			try
			{
				var r = request.GetAwaiter().GetResult();
				body = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { err = (e.InnerException ?? e).Message; }
		}
		public string error { get { Finish(); return err; } }
		public byte[] bytes { get { Finish(); return body ?? new byte[0]; } }
		public string text { get { Finish(); return body == null ? "" : System.Text.Encoding.UTF8.GetString(body); } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public Texture2D textureNonReadable { get { return texture; } }
		public void LoadImageIntoTexture(Texture2D t) { t.LoadImage(bytes); }
		public Dictionary<string, string> responseHeaders { get { Finish(); return new Dictionary<string, string>(); } }
		public void Dispose() { }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
	}
}
