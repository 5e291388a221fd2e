// Stand-in for the Unity engine: attributes, rendering, audio, animation, colliders and device calls.
// Nothing is drawn or heard here: these hold their state, and audio records what plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }

	public class Camera : Behaviour
	{
		public float depth;
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go != null ? go.GetComponent<Camera>() : null;
			}
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new Shader here, even one that names no shader, whereas Unity returns
		/// null for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;
		public int renderQueue = 3000;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; }
		internal Material() { }
		readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
		public void SetFloat(string name, float value) { m_Values[name] = value; }
		public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
		public void SetMatrix(string name, Matrix4x4 value) { m_Values[name] = value; }
		public void SetTexture(string name, Texture value) { m_Values[name] = value; }
		public void SetTextureOffset(string name, Vector2 value) { m_Values[name + "_ST"] = value; }
	}

	public abstract class Renderer : Component
	{
		[SerializeField] Material m_Material;
		[SerializeField] bool m_Enabled = true;
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public Material material { get { return m_Material ?? (m_Material = new Material()); } set { m_Material = value; } }
		/// <summary>
		/// sharedMaterial and material are one object here, so a change through either shows in
		/// both; Unity's material getter gives the renderer its own copy of the shared material.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		/// <summary>One material slot here.</summary>
		public Material[] sharedMaterials { get { return new[] { sharedMaterial }; } set { sharedMaterial = value[0]; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public abstract class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip started, in order (what the game played).</summary>
		public static readonly List<string> Played = new List<string>();
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play()
		{
			// A muted source does not count as playing here, whereas in Unity it plays silently
			// and isPlaying is true.
			isPlaying = clip != null && !mute && volume > 0;
			if (isPlaying) Played.Add(clip.name);
		}
		/// <summary>The one-shot clips this source played, in order.</summary>
		public readonly List<string> OneShots = new List<string>();
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		public void PlayOneShot(AudioClip c, float v) { if (c != null && !mute && v * volume > 0) { Played.Add(c.name); OneShots.Add(c.name); } }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		/// <summary>The triggers and states the game asked for, in order.</summary>
		public readonly List<string> Requests = new List<string>();
		public float speed = 1;
		public void Play(string state) { Requests.Add(state); }
		/// <summary>
		/// The layer is ignored here.
		/// </summary>
		public void Play(string state, int layer) { Requests.Add(state); }
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public readonly List<string> Requests = new List<string>();
		public bool isPlaying { get; private set; }
		public bool Play() { isPlaying = true; Requests.Add(""); return true; }
		/// <summary>
		/// Returns true for any clip name, whereas Unity returns false when it cannot play the
		/// named clip.
		/// </summary>
		public bool Play(string clip) { isPlaying = true; Requests.Add(clip); return true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>No device here: Android calls log and return defaults.</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string m_Class;
		public AndroidJavaObject(string className, params object[] args) { m_Class = className; Debug.Log("AndroidJavaObject " + className + " (no device here)"); }
		public void Call(string method, params object[] args) { Debug.Log("Android call " + m_Class + "." + method + "(" + string.Join(", ", args) + ") (no device here)"); }
		public T Call<T>(string method, params object[] args) { Call(method, args); return Default<T>(); }
		public void CallStatic(string method, params object[] args) { Call(method, args); }
		public T CallStatic<T>(string method, params object[] args) { Call(method, args); return Default<T>(); }
		public T GetStatic<T>(string field)
		{
			Debug.Log("Android field " + m_Class + "." + field + " (no device here)");
			return Default<T>();
		}
		public T Get<T>(string field) { return GetStatic<T>(field); }
		static T Default<T>()
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("java.lang.Object");
			if (typeof(T) == typeof(string)) return (T)(object)"";
			return default(T);
		}
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}


}
