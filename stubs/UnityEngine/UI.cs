// Stand-in for UnityEngine.UI / UnityEngine.Events (Unity's uGUI): Text, Image, Button with onClick listeners; they keep their state.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction a) { listeners.Add(a); }
		public void Invoke() { foreach (var a in listeners.ToArray()) a(); }
		internal void CopyFrom(UnityEvent e) { listeners = new List<UnityAction>(e.listeners); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
	public class Text : Graphic
	{
		public string text = "";
	}
	public class Image : Graphic { }
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		/// <summary>
		/// Clones here keep listeners added with AddListener, unlike Unity, whose Instantiate
		/// copies only serialized persistent listeners.
		/// </summary>
		internal override void AfterClone() { var e = new ButtonClickedEvent(); e.CopyFrom(onClick); onClick = e; }
	}
}
