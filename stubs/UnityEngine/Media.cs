// Stand-in for UnityEngine (Unity's engine API): textures, sprites, audio, legacy Animation, Animator, Camera, Renderer/Material, WWW.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Models media and rendering objects as plain state: audio and legacy animation advance their
	/// clocks in Tick, Renderer copies its material on first read, and WWW sends an HTTP GET when
	/// built and blocks on the first read of its results.
	/// </summary>
	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// Only the image size is read, and no pixels; data failing the first-byte check returns
		/// false, while Unity also loads JPG data.
		/// </summary>
		public bool LoadImage(byte[] bytes)
		{
			if (bytes == null || bytes.Length < 24) return false;
			if (bytes[0] == 0x89 && bytes[1] == 'P') { width = BE(bytes, 16); height = BE(bytes, 20); return true; }
			return false;
		}
		static int BE(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}
	public class Sprite : Object { }

	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{ return new AudioClip { name = name, length = lengthSamples / (float)frequency }; }
	}
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1f;
		public float time;
		bool playing;
		public bool isPlaying { get { return playing; } }
		internal override void EngineAwake() { if (playOnAwake && clip != null && enabled) Play(); }
		internal override void Tick(float dt)
		{
			if (!isPlaying) return;
			time += dt;
			if (clip == null) playing = false;
			else if (time >= clip.length) { if (loop) time %= clip.length; else { playing = false; time = 0f; } }
		}
		bool Audible { get { return volume > 0f; } }
		/// <summary>
		/// Playing only logs a line and starts a timer; no sound is produced.
		/// </summary>
		public void Play() { playing = true; time = 0f; if (clip != null && Audible) Debug.Log("Audio: play " + clip.name + (loop ? " (loop)" : "") + " on " + name); }
		public void Stop() { if (playing && clip != null) Debug.Log("Audio: stop " + clip.name + " on " + name); playing = false; time = 0f; }
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && Audible && volumeScale > 0f) Debug.Log("Audio: play " + c.name + " once on " + name); }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
	}
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, time;
		public bool enabled;
		public float length { get { return clip != null ? clip.length : 0f; } }
	}
	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();
		List<string> queue = new List<string>();
		public AnimationClip clip;
		public AnimationState this[string name] { get { return State(name); } }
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
			if (clip == null) clip = c;
		}
		public AnimationClip GetClip(string name) { return State(name).clip; }
		public bool isPlaying { get { return states.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { var s = states.Find(x => x.name == name); return s != null && s.enabled; }
		public bool Play() { return clip != null && Play(DefaultName()); }
		/// <summary>
		/// An unknown name creates a new state and returns true, unlike Unity, which returns false
		/// when no clip of that name exists.
		/// </summary>
		public bool Play(string name)
		{
			foreach (var o in states) o.enabled = false;
			queue.Clear();
			var s = State(name);
			s.enabled = true; s.time = 0f;
			return true;
		}
		string DefaultName() { var s = states.Find(x => x.clip == clip); return s != null ? s.name : clip.name; }
		/// <summary>
		/// No blending takes place; the named state starts at once.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public AnimationState PlayQueued(string name)
		{
			if (!isPlaying) Play(name); else queue.Add(name);
			return State(name);
		}
		internal override void EngineAwake() { if (clip != null && enabled) Play(); }
		internal override void Tick(float dt)
		{
			bool ended = false;
			foreach (var s in states)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				if (s.speed >= 0f ? s.time >= s.length : s.time <= 0f) { s.enabled = false; ended = true; }
			}
			if (ended && !isPlaying && queue.Count > 0) { var n = queue[0]; queue.RemoveAt(0); var rest = queue.ToArray(); Play(n); queue.AddRange(rest); }
		}
		internal override void AfterClone()
		{
			states = states.Select(s => new AnimationState { name = s.name, clip = s.clip, speed = s.speed, time = s.time, enabled = s.enabled }).ToList();
			queue = new List<string>(queue);
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, object> values = new Dictionary<string, object>();
		T Get<T>(string n) { object v; return values.TryGetValue(n, out v) && v is T t ? t : default(T); }
		public void SetBool(string n, bool v) { values[n] = v; }
		public bool GetBool(string n) { return Get<bool>(n); }
		internal override void AfterClone() { values = new Dictionary<string, object>(values); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, depth;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material(Material source) { if (source != null) { name = source.name; color = source.color; } }
	}
	public class Renderer : Component
	{
		Material shared;
		bool own;
		public Material material
		{
			get { if (!own) { shared = shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material(null); own = true; } return shared; }
			set { shared = value; own = true; }
		}
		internal override void AfterClone() { own = false; }
	}
	public class MeshRenderer : Renderer { }

	public class WWW : YieldInstruction
	{
		static Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
		readonly Task<HttpResponseMessage> request;
		byte[] body;
		string err;
		bool read;
		public WWW(string url)
		{
			try
			{
				request = Client(url).SendAsync(new HttpRequestMessage(HttpMethod.Get, url));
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
	}
}
