// Stand-in for UnityEngine.UI / UnityEngine.Events (Unity's uGUI): Text, Image, Button with onClick listeners; they keep their state.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) { listeners.Add(a); }
		public void RemoveListener(UnityAction a) { listeners.Remove(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public int GetPersistentEventCount() { return 0; }
		public void Invoke() { foreach (var a in listeners.ToArray()) a(); }
		internal void CopyFrom(UnityEvent e) { listeners = new List<UnityAction>(e.listeners); }
	}
	public class UnityEvent<T0>
	{
		List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> a) { listeners.Add(a); }
		public void RemoveListener(UnityAction<T0> a) { listeners.Remove(a); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T0 v) { foreach (var a in listeners.ToArray()) a(v); }
	}
}

namespace UnityEngine.UI
{
	public class UIBehaviour : MonoBehaviour { }
	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
		public Material material;
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public TextAnchor alignment;
		public FontStyle fontStyle;
	}
	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Sprite sprite, overrideSprite;
		public Type type;
		public float fillAmount = 1f;
		public bool fillCenter = true, preserveAspect;
	}
	public class RawImage : MaskableGraphic { public Texture texture; public Rect uvRect = new Rect(0, 0, 1, 1); }
	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
		public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
	}
	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		internal override void AfterClone() { var e = new ButtonClickedEvent(); e.CopyFrom(onClick); onClick = e; }
	}
	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		bool on;
		public ToggleEvent onValueChanged = new ToggleEvent();
		public bool isOn { get { return on; } set { if (on != value) { on = value; onValueChanged.Invoke(value); } } }
	}
}

namespace UnityEngine
{
	public class Font : Object { }
}

namespace UnityEngineInternal
{
	public static class APIUpdaterRuntimeServices { }
}
