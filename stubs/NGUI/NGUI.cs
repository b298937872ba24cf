// Stand-in for NGUI (the UI kit): widgets keep their state; a click on a button runs its onClick delegates.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
	/// <summary>
	/// Does nothing, as nothing is drawn here; in NGUI it marks the widget so its geometry is
	/// rebuilt.
	/// </summary>
	public void SetDirty() { }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public void UpdateNGUIText() { }
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public void Refresh() { }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	void OnClick() { EventDelegate.Execute(onClick); }
	internal override void AfterClone() { onClick = new List<EventDelegate>(onClick); }
}

public class EventDelegate
{
	public delegate void Callback();
	Callback callback;
	public EventDelegate(Callback call) { callback = call; }
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
