// Stand-in for NGUI: event delegates, the event listener, tweens, and UICamera, which delivers the
// host's clicks, presses and drags to a GameObject as NGUI does (messages, then listeners).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();
	public MonoBehaviour target;
	public string methodName;
	public bool oneShot;
	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

	public bool Execute()
	{
		if (mCallback != null) { mCallback(); return true; }
		if (target == null || methodName == null) return false;
		MethodInfo m = null;
		// Only a parameterless method is looked up, so a method that takes arguments is not found
		// and gives the error below; NGUI can also call methods with parameters set on the
		// delegate.
		for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
			m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
		if (m == null) { Debug.LogError("EventDelegate: no method " + methodName + " on " + target.GetType().Name); return false; }
		m.Invoke(target, null);
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray())
		{
			if (!list.Contains(d)) continue;
			if (d.oneShot) list.Remove(d);
			d.Execute();
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		// Adding the same callback twice gives two entries that both run; NGUI finds an equal
		// callback already in the list and returns that entry without adding one.
		EventDelegate d = new EventDelegate(callback) { oneShot = oneShot };
		list.Add(d);
		return d;
	}
	public static void Add(List<EventDelegate> list, EventDelegate d) { list.Add(d); }
	public static void Set(List<EventDelegate> list, Callback callback) { list.Clear(); Add(list, callback); }
	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		return list.RemoveAll(d => d.mCallback == callback) > 0;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public VoidDelegate onClick, onDoubleClick, onDragStart, onDragEnd;
	public BoolDelegate onPress, onHover;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnPress(bool pressed) { if (onPress != null) onPress(gameObject, pressed); }
	void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
	void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener l = go.GetComponent<UIEventListener>();
		return l ?? go.AddComponent<UIEventListener>();
	}
}

public class UICamera : MonoBehaviour
{
	public enum EventType { World_3D, UI_3D, World_2D, UI_2D }
	public class MouseOrTouch
	{
		public Vector2 pos, lastPos, delta, totalDelta;
		public GameObject pressed, current;
	}

	public static BetterList<UICamera> list = new BetterList<UICamera>();
	public static UICamera current;
	public static MouseOrTouch currentTouch;
	public static Vector2 lastTouchPosition;
	public EventType eventType = EventType.UI_3D;

	void Awake() { list.Add(this); }
	void OnDestroy() { list.Remove(this); }

	static void Notify(GameObject go, string message, object arg)
	{
		if (go == null || !go.activeInHierarchy) return;
		current = list.size > 0 ? list[0] : null;
		go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>NGUI's raycast finds no object whose collider is off.</summary>
	static bool Hit(GameObject go)
	{
		Collider c = go.GetComponent<Collider>();
		return c == null || c.enabled;
	}

	static void Begin(GameObject go, Vector2 at)
	{
		currentTouch = new MouseOrTouch { pos = at, lastPos = at, pressed = go, current = go };
		lastTouchPosition = at;
	}

	/// <summary>The host clicks an object: OnPress(true), OnPress(false), OnClick.</summary>
	public static void Click(GameObject go)
	{
		if (!Hit(go)) return;
		Begin(go, go.transform.position);
		Notify(go, "OnPress", true);
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		currentTouch = null;
	}

	/// <summary>The host presses (or releases) an object.</summary>
	public static void Press(GameObject go, bool pressed)
	{
		if (!Hit(go)) return;
		Begin(go, go.transform.position);
		Notify(go, "OnPress", pressed);
		currentTouch = null;
	}

	/// <summary>The host drags from an object by a screen delta: press, drag start, drag, drag end, release.</summary>
	public static void Drag(GameObject go, Vector2 delta)
	{
		if (!Hit(go)) return;
		Vector2 at = go.transform.position;
		Begin(go, at);
		Notify(go, "OnPress", true);
		Notify(go, "OnDragStart", null);
		currentTouch.delta = delta;
		currentTouch.totalDelta = delta;
		currentTouch.pos = at + delta;
		lastTouchPosition = currentTouch.pos;
		Notify(go, "OnDrag", delta);
		Notify(go, "OnDragEnd", null);
		Notify(go, "OnPress", false);
		currentTouch = null;
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public static UITweener current;
	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1;
	public float delay;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mFactor, mAmountPerDelta = 1000, mDelayLeft;
	bool mStarted;

	float amountPerDelta
	{
		get
		{
			if (duration == 0) return 1000f * Mathf.Sign(mAmountPerDelta);
			return Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
		}
	}

	void Start() { Update(); }

	void Update()
	{
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!mStarted) { mStarted = true; mDelayLeft = delay; }
		if (mDelayLeft > 0) { mDelayLeft -= dt; if (mDelayLeft > 0) return; dt = -mDelayLeft; }
		mFactor += amountPerDelta * dt;
		if (style == Style.Loop) { if (mFactor > 1) mFactor -= Mathf.Floor(mFactor); }
		else if (style == Style.PingPong)
		{
			if (mFactor > 1) { mFactor = 1 - (mFactor - 1); mAmountPerDelta = -mAmountPerDelta; }
			else if (mFactor < 0) { mFactor = -mFactor; mAmountPerDelta = -mAmountPerDelta; }
		}
		if (style == Style.Once && (duration == 0 || mFactor > 1 || mFactor < 0))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			UITweener before = current;
			current = this;
			EventDelegate.Execute(onFinished);
			current = before;
		}
		else Sample(mFactor, false);
	}

	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (method == Method.EaseIn) val = 1 - Mathf.Sin(0.5f * Mathf.PI * (1 - val));
		else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
		else if (method == Method.EaseInOut) val = val - Mathf.Sin(val * 2 * Mathf.PI) / (2 * Mathf.PI);
		else if (method == Method.BounceIn) val = Bounce(val);
		else if (method == Method.BounceOut) val = 1 - Bounce(1 - val);
		OnUpdate(val, isFinished);
	}

	static float Bounce(float val)
	{
		if (val < 0.363636f) return 7.5685f * val * val;
		if (val < 0.727272f) { val -= 0.545454f; return 7.5625f * val * val + 0.75f; }
		if (val < 0.909090f) { val -= 0.818181f; return 7.5625f * val * val + 0.9375f; }
		val -= 0.9545454f; return 7.5625f * val * val + 0.984375f;
	}

	public void Play() { Play(true); }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
		Update();
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mAmountPerDelta < 0 ? 1 : 0;
		Sample(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
		comp.mStarted = false;
		comp.duration = duration;
		comp.mFactor = 0;
		comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
		comp.style = Style.Once;
		comp.method = Method.Linear;
		comp.onFinished.Clear();
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public bool worldSpace;
	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}
	protected override void OnUpdate(float f, bool finished) { value = from * (1 - f) + to * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		if (duration <= 0) { comp.Sample(1, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float f, bool finished) { value = from * (1 - f) + to * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		if (duration <= 0) { comp.Sample(1, true); comp.enabled = false; }
		return comp;
	}
}
