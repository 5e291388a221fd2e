// Stand-in for NGUI (global namespace, as NGUI is): widgets hold their state; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BetterList<T> : IEnumerable<T>
{
	readonly List<T> m_List = new List<T>();
	public int size { get { return m_List.Count; } }
	public T this[int i] { get { return m_List[i]; } set { m_List[i] = value; } }
	public void Add(T item) { m_List.Add(item); }
	public bool Remove(T item) { return m_List.Remove(item); }
	public bool Contains(T item) { return m_List.Contains(item); }
	public void Clear() { m_List.Clear(); }
	public IEnumerator<T> GetEnumerator() { return m_List.GetEnumerator(); }
	IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
}

public class UIWidget : MonoBehaviour
{
	[SerializeField] protected Color mColor = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public Vector2 localSize { get { return new Vector2(width, height); } }
	/// <summary>
	/// Does nothing in this stub; NGUI's MakePixelPerfect rounds the widget's position and scale to
	/// whole pixels.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	public int fontSize = 20;
	public Color effectColor = Color.black;
	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget
{
	[SerializeField] string mSpriteName;
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;
	/// <summary>As NGUI: the texture set, else the material's.</summary>
	public Texture mainTexture { get { return mTexture ?? (material != null ? material.mainTexture : null); } set { mTexture = value; } }
	public Material material;
	public Shader shader;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
	public int depth;
	/// <summary>
	/// An empty body here; NGUI's UIPanel.Refresh forces the panel's draw calls to rebuild at once.
	/// </summary>
	public void Refresh() { }
}

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue = 1;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public static UIProgressBar current;
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	[SerializeField] bool mIsEnabled = true;
	/// <summary>
	/// A plain flag in this stub; NGUI's isEnabled reads and toggles the button's collider instead.
	/// </summary>
	public bool isEnabled { get { return mIsEnabled; } set { mIsEnabled = value; } }

	void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}

public class UIToggle : MonoBehaviour
{
	public static BetterList<UIToggle> list = new BetterList<UIToggle>();
	public static UIToggle current;
	public int group;
	public bool startsActive;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mIsActive, mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set { if (!mStarted) startsActive = value; else if (group == 0 || value || optionCanBeNone) Set(value); }
	}

	public static UIToggle GetActiveToggle(int group)
	{
		foreach (UIToggle t in list)
			if (t != null && t.group == group && t.value) return t;
		return null;
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }
	void Start() { mStarted = true; mIsActive = !startsActive; Set(startsActive); }
	void OnClick() { if (enabled) value = !value; }

	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (state && group != 0)
			foreach (UIToggle t in new List<UIToggle>(list))
				if (t != this && t.group == group) t.Set(false);
		mIsActive = state;
		UIToggle before = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = before;
	}
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200;
	public float cellHeight = 200;
	public int maxPerLine;
	public bool hideInactive = true;
	public bool sorted;
	public bool repositionNow;

	void Start() { Reposition(); }
	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	/// <summary>Lays the children out in rows (or columns) of maxPerLine, sorted by name when asked.</summary>
	public void Reposition()
	{
		List<Transform> children = new List<Transform>();
		foreach (Transform t in transform)
			if (!hideInactive || t.gameObject.activeSelf) children.Add(t);
		if (sorted) children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		int x = 0, y = 0;
		foreach (Transform t in children)
		{
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, depth)
				: new Vector3(cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

/// <summary>
/// Empty here, so nothing drags or scrolls, unlike NGUI's UIScrollView.
/// </summary>
public class UIScrollView : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public static class NGUITools
{
	/// <summary>A copy of the prefab under the parent, at the parent's origin with unit scale.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	/// <summary>
	/// This stub only calls Object.Destroy; NGUI's version first detaches the object from its
	/// parent, so the parent's child count drops at once rather than at frame end.
	/// </summary>
	public static void Destroy(Object obj) { if (obj != null) Object.Destroy(obj is Transform ? ((Transform)obj).gameObject : obj); }
}
