// Stand-in for the Unity engine: the player loop. The host (stubs/Player, tests) registers scenes and
// prefabs, loads a scene and steps frames; scripts get Awake/OnEnable/Start/Update/LateUpdate/OnGUI/
// OnDisable/OnDestroy, coroutines, Invoke and end-of-frame destruction and level loading as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game seconds of one frame (before Time.timeScale).</summary>
		public static float FrameStep = 1f / 30f;
		/// <summary>Exceptions thrown by scripts (logged and passed over, as Unity does).</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		static readonly List<string> s_SceneOrder = new List<string>();
		static readonly Dictionary<string, Action<GameObject>> s_Prefabs = new Dictionary<string, Action<GameObject>>();
		static readonly Dictionary<string, GameObject> s_PrefabCache = new Dictionary<string, GameObject>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeRecord> s_Invokes = new List<InvokeRecord>();
		static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		static List<Component> s_Deferred;
		static int s_AssetDepth;
		static string s_PendingScene;

		class InvokeRecord { public MonoBehaviour owner; public string method; public float next; public float repeat; }
		class WaitUntilTime { public float time; }

		internal static bool BuildingAsset { get { return s_AssetDepth > 0; } }

		// ---------------------------------------------------------------- host

		public static void RegisterScene(string name, Action build) { if (!s_Scenes.ContainsKey(name)) s_SceneOrder.Add(name); s_Scenes[name] = build; }
		public static void RegisterPrefab(string path, Action<GameObject> build) { s_Prefabs[path] = build; s_PrefabCache.Remove(path); }
		public static string SceneName(int index) { return index >= 0 && index < s_SceneOrder.Count ? s_SceneOrder[index] : null; }

		/// <summary>Clears the scene, timers, coroutines and time (a fresh player); keeps the registered tables.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			s_Objects.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_DestroyQueue.Clear(); s_PrefabCache.Clear();
			s_PendingScene = null; Exceptions.Clear();
			Time.Reset();
			Application.loadedLevelName = null; Application.loadedLevel = -1;
		}

		/// <summary>Loads a scene now (the player's first scene, or a level load at the end of a frame).</summary>
		public static void LoadScene(string name)
		{
			Action build;
			if (!s_Scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && go.transform.parent == null && !go.m_KeepOnLoad) DestroyNow(go);
			Application.loadedLevelName = name;
			Application.loadedLevel = s_SceneOrder.IndexOf(name);
			Build(build);
		}

		/// <summary>Builds objects with their components first and wakes them afterwards, as a loaded scene is.</summary>
		public static void Build(Action build)
		{
			List<Component> outer = s_Deferred;
			List<Component> mine = s_Deferred = new List<Component>();
			try { build(); }
			finally { s_Deferred = outer; }
			FillPlaceholders(mine);
			if (outer != null) { outer.AddRange(mine); return; }
			foreach (Component c in mine.ToArray())
				if (!c.m_Destroyed && c.gameObject.activeInHierarchy) Wake(c as Behaviour);
		}

		/// <summary>One frame: Start, Update, Invoke, coroutines, LateUpdate, OnGUI, end of frame.</summary>
		public static void Step()
		{
			// No FixedUpdate is called and no physics runs in a frame here; Unity calls
			// FixedUpdate on its fixed timestep, zero or more times before Update.
			Time.Advance(FrameStep);
			Input.BeginFrame();
			List<Behaviour> live = LiveBehaviours();
			foreach (Behaviour b in live)
				if (!b.m_Started && Alive(b)) { b.m_Started = true; Call(b, "Start"); }
			foreach (Behaviour b in live) if (b.m_Started && Alive(b)) Call(b, "Update");
			RunInvokes();
			RunCoroutines(false);
			foreach (Behaviour b in LiveBehaviours()) if (b.m_Started && Alive(b)) Call(b, "LateUpdate");
			GUI.BeginFrame();
			// OnGUI is called once per frame here, with no events; Unity calls it at least twice
			// per frame, for the layout and repaint events, and again for each input event.
			foreach (Behaviour b in LiveBehaviours()) if (b.m_Started && Alive(b)) Call(b, "OnGUI");
			GUI.EndFrame();
			RunCoroutines(true);
			EndOfFrame();
		}

		/// <summary>Steps frames for the given game seconds (at least one frame).</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1e-4));
			for (int i = 0; i < frames; i++) Step();
		}

		/// <summary>The scene's root objects, in creation order.</summary>
		public static List<GameObject> Roots()
		{
			return s_Objects.FindAll(go => !go.m_Destroyed && go.transform.parent == null);
		}

		// ---------------------------------------------------------------- objects

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject root in Roots())
				foreach (GameObject go in Subtree(root)) yield return go;
		}

		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> all = new List<GameObject> { go };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform t in all[i].transform.m_Children) all.Add(t.gameObject);
			return all;
		}

		internal static void Register(GameObject go) { if (!go.m_IsAsset) s_Objects.Add(go); }

		internal static GameObject LoadPrefab(string path)
		{
			GameObject cached;
			if (s_PrefabCache.TryGetValue(path, out cached)) return cached;
			Action<GameObject> build;
			if (!s_Prefabs.TryGetValue(path, out build)) return null;
			s_AssetDepth++;
			List<Component> outer = s_Deferred;
			List<Component> mine = s_Deferred = new List<Component>();
			try
			{
				GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
				build(go);
				FillPlaceholders(mine);
				s_PrefabCache[path] = go;
				return go;
			}
			finally { s_AssetDepth--; s_Deferred = outer; }
		}

		/// <summary>A blank asset object (missing art, or a prefab nobody registered).</summary>
		internal static GameObject BlankAsset(string name)
		{
			s_AssetDepth++;
			try { return new GameObject(name); }
			finally { s_AssetDepth--; }
		}

		static void FillPlaceholders(List<Component> built)
		{
			foreach (Component c in built.ToArray())
			{
				Assembly own = c.GetType().Assembly;
				if (own == typeof(Engine).Assembly || c.m_Destroyed) continue;
				foreach (FieldInfo f in SerializedFields(c.GetType()))
				{
					Type t = f.FieldType;
					// a [Serializable] plain class field is never null after Unity's deserialization
					if (PlainSerializable(t) && f.GetValue(c) == null) { f.SetValue(c, Activator.CreateInstance(t, true)); continue; }
					bool engineType = t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly != own && !t.IsAbstract);
					if (!engineType || f.GetValue(c) as Object != null) continue;
					// An unassigned serialized field of GameObject or component type gets a new
					// child object named after the field, and the field points at that child or
					// its component; in Unity such a field stays null, so a null check on it
					// behaves differently here.
					GameObject child = new GameObject(f.Name);
					child.transform.SetParent(c.transform, false);
					if (t == typeof(GameObject)) f.SetValue(c, child);
					else if (t == typeof(Transform)) f.SetValue(c, child.transform);
					else f.SetValue(c, child.AddComponent(t));
				}
			}
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || f.Name.Contains("<")) continue;
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) yield return f;
				}
		}

		internal static GameObject CloneHierarchy(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> sources = Subtree(source);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			List<Component> created = new List<Component>();
			List<Component> outer = s_Deferred;
			s_Deferred = created;
			try
			{
				foreach (GameObject src in sources)
				{
					GameObject copy = new GameObject(src == source ? src.name + "(Clone)" : src.name);
					copy.m_ActiveSelf = src.m_ActiveSelf;
					copy.tag = src.tag;
					copy.layer = src.layer;
					map[src] = copy;
					map[src.transform] = copy.transform;
					if (src != source) copy.transform.SetParent((Transform)map[src.transform.parent], false);
					copy.transform.localPosition = src.transform.localPosition;
					copy.transform.localRotation = src.transform.localRotation;
					copy.transform.localScale = src.transform.localScale;
					foreach (Component c in src.m_Components.ToArray())
					{
						if (c is Transform || c.m_Destroyed) continue;
						Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
						cc.m_GameObject = copy;
						copy.m_Components.Add(cc);
						map[c] = cc;
						pairs.Add(new KeyValuePair<Component, Component>(c, cc));
						created.Add(cc);
					}
				}
				foreach (KeyValuePair<Component, Component> p in pairs)
				{
					if (p.Key is Behaviour) ((Behaviour)p.Value).m_Enabled = ((Behaviour)p.Key).m_Enabled;
					foreach (FieldInfo f in SerializedFields(p.Key.GetType()))
						if (Serialized(f.FieldType)) f.SetValue(p.Value, CopyValue(f.GetValue(p.Key), map));
				}
			}
			finally { s_Deferred = outer; }
			GameObject clone = (GameObject)map[source];
			if (outer != null) { outer.AddRange(created); return clone; }
			foreach (Component c in created)
				if (!c.m_Destroyed && c.gameObject.activeInHierarchy) Wake(c as Behaviour);
			return clone;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = v as Array;
			if (a != null)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = v as IList;
			if (list != null && v.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(CopyValue(e, map));
				return copy;
			}
			Type t = v.GetType();
			if (t.IsClass && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly)
			{
				object copy = RuntimeHelpers.GetUninitializedObject(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					f.SetValue(copy, CopyValue(f.GetValue(v), map));
				return copy;
			}
			return v;
		}

		/// <summary>Unity serializes no dictionaries or other generic collections than List: a clone keeps its own new one.</summary>
		static bool Serialized(Type t)
		{
			return !t.IsGenericType || t.GetGenericTypeDefinition() == typeof(List<>);
		}

		static bool PlainSerializable(Type t)
		{
			return t.IsClass && !typeof(Object).IsAssignableFrom(t) && t != typeof(string) && !t.IsArray && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false);
		}

		// ---------------------------------------------------------------- lifecycle

		internal static void ComponentAdded(Component c)
		{
			if (s_Deferred != null) { s_Deferred.Add(c); return; }
			if (c.gameObject.m_IsAsset) return;
			if (c.gameObject.activeInHierarchy) Wake(c as Behaviour);
		}

		static void Wake(Behaviour b)
		{
			if (b == null || b.gameObject.m_IsAsset) return;
			if (!b.m_Awoken) { b.m_Awoken = true; Call(b, "Awake"); }
			if (b.m_Enabled && !b.m_OnEnabled && !b.m_Destroyed && b.gameObject.activeInHierarchy) { b.m_OnEnabled = true; Call(b, "OnEnable"); }
		}

		static void Sleep(Behaviour b)
		{
			if (b == null || !b.m_OnEnabled) return;
			b.m_OnEnabled = false;
			Call(b, "OnDisable");
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			bool now = go.activeInHierarchy;
			if (before == now || go.m_IsAsset || s_Deferred != null && !now) return;
			foreach (GameObject g in Subtree(go))
			{
				if (now && !g.activeInHierarchy) continue;
				foreach (Component c in g.m_Components.ToArray())
				{
					if (c.m_Destroyed) continue;
					if (now) { if (s_Deferred == null) Wake(c as Behaviour); }
					else Sleep(c as Behaviour);
				}
				if (!now) StopCoroutines(g);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.gameObject.m_IsAsset || s_Deferred != null) return;
			if (b.m_Enabled && b.gameObject.activeInHierarchy) Wake(b);
			else if (!b.m_Enabled) Sleep(b);
		}

		static bool Alive(Behaviour b) { return !b.m_Destroyed && b.m_Enabled && b.gameObject.activeInHierarchy; }

		static List<Behaviour> LiveBehaviours()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components)
				{
					Behaviour b = c as Behaviour;
					if (b != null && b.m_Enabled && !b.m_Destroyed && b.m_Awoken) list.Add(b);
				}
			}
			return list;
		}

		// ---------------------------------------------------------------- destruction

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null) return;
			s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				List<GameObject> all = Subtree(go);
				foreach (GameObject g in all)
					foreach (Component c in g.m_Components.ToArray()) Sleep(c as Behaviour);
				foreach (GameObject g in all)
					foreach (Component c in g.m_Components.ToArray()) Dispose(c);
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				foreach (GameObject g in all) { g.m_Destroyed = true; s_Objects.Remove(g); }
				return;
			}
			Component comp = obj as Component;
			if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
			if (comp != null)
			{
				Sleep(comp as Behaviour);
				Dispose(comp);
				comp.gameObject.m_Components.Remove(comp);
				return;
			}
			obj.m_Destroyed = true;
		}

		static void Dispose(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b != null && b.m_Awoken) Call(b, "OnDestroy");
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); }
			c.m_Destroyed = true;
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> d in s_DestroyQueue.ToArray())
				if (d.Value <= Time.time + 1e-5f) { s_DestroyQueue.Remove(d); DestroyNow(d.Key); }
			if (s_PendingScene != null)
			{
				string scene = s_PendingScene;
				s_PendingScene = null;
				LoadScene(scene);
			}
		}

		internal static void RequestScene(string name) { s_PendingScene = name; }

		// ---------------------------------------------------------------- messages

		static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			string key = type.FullName + ":" + name + ":" + withArg;
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == 1 && withArg) { found = m; break; }
					if (n == 0 && found == null) found = m;
				}
			s_Methods[key] = found;
			return found;
		}

		static void Call(Behaviour b, string method)
		{
			if (b is MonoBehaviour) CallMethod(b, method, null, false);
		}

		/// <summary>Calls a script method by name (private ones too), with one argument when it takes one.</summary>
		internal static object CallMethod(object target, string method, object value, bool required)
		{
			MethodInfo m = FindMethod(target.GetType(), method, true);
			if (m == null)
			{
				if (required) Debug.LogError("Method '" + method + "' not found on " + target.GetType().Name);
				return null;
			}
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
			catch (ArgumentException e) { Report(e); }
			return null;
		}

		internal static void Report(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}

		internal static bool Send(GameObject go, string method, object value)
		{
			if (!go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.m_Destroyed || FindMethod(c.GetType(), method, true) == null) continue;
				any = true;
				CallMethod(c, method, value, false);
			}
			return any;
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Name = name, m_Root = routine };
			c.m_Stack.Push(routine);
			s_Coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			c.m_Wait = null;
			while (c.m_Stack.Count > 0)
			{
				IEnumerator top = c.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); c.m_Stack.Clear(); break; }
				if (!more) { c.m_Stack.Pop(); continue; }
				object y = top.Current;
				IEnumerator nested = y as IEnumerator;
				if (nested != null) { c.m_Stack.Push(nested); continue; }
				Coroutine other = y as Coroutine;
				if (other != null && other.m_Done) continue;
				WaitForSeconds ws = y as WaitForSeconds;
				c.m_Wait = ws != null ? new WaitUntilTime { time = Time.time + ws.m_Seconds } : y;
				c.m_Frame = Time.frameCount;
				return;
			}
			c.m_Done = true;
			s_Coroutines.Remove(c);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done || !s_Coroutines.Contains(c)) continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy) { c.m_Done = true; s_Coroutines.Remove(c); continue; }
				object w = c.m_Wait;
				bool ready;
				// A yielded WaitForFixedUpdate falls to the last case, as any unlisted object
				// does, and resumes in the next frame's pass after Update, where Unity resumes it
				// after FixedUpdate; a yielded WWW blocks the frame until its request finishes,
				// while Unity keeps running frames and resumes once the download completes.
				if (endOfFrame) ready = w is WaitForEndOfFrame;
				else if (w is WaitForEndOfFrame) ready = false;
				else if (c.m_Frame == Time.frameCount) ready = false;
				else if (w is WaitUntilTime) ready = Time.time + 1e-5f >= ((WaitUntilTime)w).time;
				else if (w is WWW) ready = ((WWW)w).isDone;
				else if (w is Coroutine) ready = ((Coroutine)w).m_Done;
				else ready = true;
				if (ready) Advance(c);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_Owner == (object)owner && match(c)) { c.m_Done = true; s_Coroutines.Remove(c); }
		}

		static void StopCoroutines(GameObject go)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_Owner.gameObject == (object)go) { c.m_Done = true; s_Coroutines.Remove(c); }
		}

		// ---------------------------------------------------------------- Invoke

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			s_Invokes.Add(new InvokeRecord { owner = owner, method = method, next = Time.time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Invokes.RemoveAll(r => r.owner == (object)owner && (method == null || r.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return s_Invokes.Exists(r => r.owner == (object)owner && (method == null || r.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeRecord r in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(r) || Time.time + 1e-5f < r.next) continue;
				if (r.owner.m_Destroyed) { s_Invokes.Remove(r); continue; }
				if (r.repeat > 0) r.next += r.repeat; else s_Invokes.Remove(r);
				if (r.owner.gameObject.activeInHierarchy) CallMethod(r.owner, r.method, null, true);
			}
		}
	}
}
