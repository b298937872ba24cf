using System;
using System.Reflection;
using UnityEngine;

// Small helpers for the scene builders: objects, buttons, assets, and a filler for the remaining fields.
static class B
{
	public static GameObject Go(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (!active) go.SetActive(false);
		return go;
	}

	public static GameObject Go(string name, GameObject parent, Vector3 position)
	{
		GameObject go = Go(name, parent);
		go.transform.position = position;
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Go(name, parent, active).AddComponent<T>();
	}

	// An NGUI button that runs the given methods (as its inspector onClick list would).
	public static GameObject Button(string name, GameObject parent, params EventDelegate.Callback[] calls)
	{
		return Wire(Go(name, parent), calls);
	}

	// An NGUI button whose own script answers OnClick first, then its onClick list runs.
	public static T Button<T>(string name, GameObject parent, params EventDelegate.Callback[] calls) where T : Component
	{
		GameObject go = Go(name, parent);
		T t = go.AddComponent<T>();
		Wire(go, calls);
		return t;
	}

	static GameObject Wire(GameObject go, EventDelegate.Callback[] calls)
	{
		UIButton b = go.AddComponent<UIButton>();
		foreach (EventDelegate.Callback c in calls) b.onClick.Add(new EventDelegate(c));
		return go;
	}

	public static UISprite Sprite(GameObject go, string spriteName)
	{
		UISprite s = go.AddComponent<UISprite>();
		s.spriteName = spriteName;
		return s;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel l = Add<UILabel>(name, parent);
		l.text = text;
		return l;
	}

	public static GUITexture GuiTexture(string name, GameObject parent, float x, float y, float w = 60, float h = 60)
	{
		GUITexture g = Add<GUITexture>(name, parent);
		g.pixelInset = new Rect(x, y, w, h);
		g.texture = Tex(name);
		return g;
	}

	public static Texture2D Tex(string name)
	{
		Texture2D t = new Texture2D(1, 1);
		t.name = name;
		return t;
	}

	public static AudioClip Clip(string name)
	{
		return AudioClip.Create(name, 44100, 1, 44100, false);
	}

	public static Animation Anim(GameObject go, float length, params string[] clips)
	{
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach (string c in clips)
		{
			AnimationClip clip = new AnimationClip();
			clip.name = c;
			clip.length = length;
			a.AddClip(clip, c);
		}
		return a;
	}

	// Fills each null public field of c that the scene must give: a GameObject or Transform gets a new
	// child of that name, a component field a new child carrying it, a texture or clip a blank asset.
	public static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.DeclaringType.Assembly != c.GetType().Assembly || f.GetValue(c) != null) continue;
			Type t = f.FieldType;
			object v = null;
			if (t == typeof(GameObject)) v = Go(f.Name, c.gameObject);
			else if (t == typeof(Transform)) v = Go(f.Name, c.gameObject).transform;
			else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) v = Go(f.Name, c.gameObject).AddComponent(t);
			else if (typeof(Texture).IsAssignableFrom(t) && t.IsAssignableFrom(typeof(Texture2D))) v = Tex(f.Name);
			else if (t == typeof(AudioClip)) v = Clip(f.Name);
			if (v != null) f.SetValue(c, v);
		}
	}

	public static T Filled<T>(T c) where T : Component
	{
		Fill(c);
		return c;
	}
}
