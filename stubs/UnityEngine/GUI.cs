// Stand-in for the Unity engine: immediate-mode GUI (OnGUI). Nothing is drawn: each frame records the
// labels and buttons drawn, and a button reads as pressed in the frame after the host clicks its text.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUILayoutOption { }

	public static class GUI
	{
		static List<string> s_Drawing = new List<string>();
		static string s_Click;
		/// <summary>The labels ("label: text") and buttons ("button: text") of the last frame.</summary>
		public static List<string> Drawn { get; private set; } = new List<string>();
		/// <summary>Whether the last frame's OnGUI had a button with the clicked text.</summary>
		public static bool ClickTaken { get; private set; }

		/// <summary>The host clicks an OnGUI button by its text, in the next frame.</summary>
		public static void Click(string text) { s_Click = text; ClickTaken = false; }

		internal static void BeginFrame() { s_Drawing = new List<string>(); }
		internal static void EndFrame() { Drawn = s_Drawing; if (s_Click != null && !ClickTaken) s_Click = null; }

		public static void Label(Rect r, string text) { s_Drawing.Add("label: " + text); }
		public static bool Button(Rect r, string text)
		{
			s_Drawing.Add("button: " + text);
			if (s_Click != text) return false;
			s_Click = null;
			ClickTaken = true;
			return true;
		}
	}

	public static class GUILayout
	{
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(new Rect(), text); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(new Rect(), text); }
	}
}
