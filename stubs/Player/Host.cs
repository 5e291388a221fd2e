// The start's commands: wait, click, press, drag, key, show, quit (the Unity player's part).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace Player
{
	public static class Host
	{
		/// <summary>Registers the tables, points the data folder, and loads the first scene (or the named one).</summary>
		public static void Start(string scene = null, string dataPath = null, int? seed = null)
		{
			Engine.Reset();
			s_Shown.Clear();
			// Unity's Application.persistentDataPath is read-only and set by the platform. Here it
			// is assigned instead, and only when a data folder is given. This happens before the
			// tables are registered and the first scene loads.
			if (dataPath != null) Application.persistentDataPath = dataPath;
			if (seed.HasValue) UnityEngine.Random.seed = seed.Value;
			Scenes.Register();
			Engine.LoadScene(scene ?? Scenes.First);
			Engine.Step();
		}

		/// <summary>Runs one typed command; false when it was quit.</summary>
		public static bool Execute(string line, TextWriter output)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "wait":
					Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
					break;
				case "click":
				{
					GameObject go = GameObject.Find(arg);
					if (go != null) UICamera.Click(go);
					else if (GUI.Drawn.Contains("button: " + arg)) GUI.Click(arg);
					else { output.WriteLine("nothing to click at " + arg); break; }
					Engine.Step();
					break;
				}
				case "press":
				case "release":
				{
					GameObject go = GameObject.Find(arg);
					if (go == null) { output.WriteLine("nothing to press at " + arg); break; }
					UICamera.Press(go, words[0] == "press");
					Engine.Step();
					break;
				}
				case "drag":
				{
					// drag PATH DX DY
					string[] parts = arg.Split(' ');
					string path = string.Join(" ", parts, 0, parts.Length - 2);
					GameObject go = GameObject.Find(path);
					if (go == null || parts.Length < 3) { output.WriteLine("nothing to drag at " + path); break; }
					UICamera.Drag(go, new Vector2(float.Parse(parts[parts.Length - 2], CultureInfo.InvariantCulture), float.Parse(parts[parts.Length - 1], CultureInfo.InvariantCulture)));
					Engine.Step();
					break;
				}
				case "key":
				{
					KeyCode key;
					if (!Enum.TryParse(arg, true, out key)) { output.WriteLine("no key " + arg); break; }
					Input.PressKey(key);
					Engine.Step();
					break;
				}
				case "message":
				{
					// message PATH METHOD [ARG]: what the Android side's UnitySendMessage delivers
					string[] parts = arg.Split(new[] { ' ' }, 3);
					GameObject go = GameObject.Find(parts[0]);
					if (go == null || parts.Length < 2) { output.WriteLine("nothing to message at " + parts[0]); break; }
					// Android's UnitySendMessage always passes its message string, even an empty
					// one, to the named method. Here a line without ARG calls the method with no
					// argument instead.
					if (parts.Length > 2) go.SendMessage(parts[1], parts[2]);
					else go.SendMessage(parts[1]);
					Engine.Step();
					break;
				}
				case "type":
				{
					// type PATH TEXT: the keyboard writes TEXT into the input's label (as NGUI's UIInput does)
					int cut = arg.IndexOf(' ');
					GameObject go = cut < 0 ? null : GameObject.Find(arg.Substring(0, cut));
					UILabel label = go == null ? null : go.GetComponent<UILabel>();
					if (label == null) { output.WriteLine("no input at " + arg); break; }
					// Only the label's text changes here. No UIInput takes part, so none of the
					// change callbacks that typing into NGUI's UIInput raises will run.
					label.text = arg.Substring(cut + 1);
					Engine.Step();
					break;
				}
				case "show":
					output.Write(Show(arg));
					break;
				case "quit":
					return false;
				default:
					output.WriteLine("commands: wait SECONDS | click PATH | press PATH | release PATH | drag PATH DX DY | key NAME | message PATH METHOD [ARG] | type PATH TEXT | show [PATH] | quit");
					break;
			}
			return true;
		}

		/// <summary>The active hierarchy (or the part under PATH) with each widget's state, then the OnGUI items.</summary>
		public static string Show(string path = "")
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene " + Application.loadedLevelName + ", t=" + Time.time.ToString("F2", CultureInfo.InvariantCulture));
			if (path.Length > 0)
			{
				GameObject go = GameObject.Find(path);
				if (go == null) sb.AppendLine("nothing active at " + path);
				else Print(go.transform, 0, sb);
			}
			else
			{
				foreach (GameObject root in Engine.Roots())
					if (root.activeInHierarchy) Print(root.transform, 0, sb);
				foreach (string item in GUI.Drawn) sb.AppendLine("[gui] " + item);
			}
			return sb.ToString();
		}

		static void Print(Transform t, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(t.name);
			foreach (Component c in t.GetComponents<Component>())
			{
				string d = Describe(c);
				if (d != null) sb.Append(' ').Append(d);
			}
			sb.AppendLine();
			foreach (Transform child in t)
				if (child.gameObject.activeSelf) Print(child, depth + 1, sb);
		}

		static string Describe(Component c)
		{
			if (c is Transform) return null;
			if (c is Behaviour && !((Behaviour)c).enabled && !(c is UITweener)) return "[" + c.GetType().Name + " off]";
			if (c is GameGrid) return "[GameGrid] \"" + Cell((GameGrid)c) + "\"";
			if (c is UILabel) return "\"" + ((UILabel)c).text.Replace("\n", "\\n") + "\"";
			if (c is UISprite) return "sprite=" + ((UISprite)c).spriteName;
			if (c is UITexture) return "texture=" + (((UITexture)c).mainTexture != null ? ((UITexture)c).mainTexture.name : "none");
			if (c is UIProgressBar) return c.GetType().Name + "=" + ((UIProgressBar)c).value.ToString("F2", CultureInfo.InvariantCulture);
			if (c is UIToggle) return ((UIToggle)c).value ? "[on]" : "[off]";
			if (c is UIButton) return ((UIButton)c).isEnabled ? "[button]" : "[button disabled]";
			if (c is Camera) return "y=" + c.transform.position.y.ToString("F0", CultureInfo.InvariantCulture);
			if (c is AudioSource)
			{
				AudioSource a = (AudioSource)c;
				int seen = Seen(a, a.OneShots.Count);
				string shots = seen < a.OneShots.Count ? "[one-shot " + string.Join(", ", a.OneShots.GetRange(seen, a.OneShots.Count - seen)) + "]" : null;
				return a.isPlaying ? "[playing " + a.clip.name + "]" + shots : shots;
			}
			if (c is Animation) return Seen(c, ((Animation)c).Requests.Count) < ((Animation)c).Requests.Count ? "[Animation played]" : "[Animation]";
			if (c is UITweener || c is UIWidget || c is UIPanel || c is UICamera || c is UIEventListener) return null;
			return "[" + c.GetType().Name + "]";
		}

		/// <summary>A board cell: c1..c6 its piece's colour, five, gold, - empty, x hole; H/V/TL striped or cross; then its blocks (with their layers).</summary>
		static string Cell(GameGrid g)
		{
			if (g.mGridKind == eGameGridKind.nouse) return "x";
			GameItem i = g.mItem;
			string s = i == null ? "-" : i.mItemStatus == eItemStatus.ColorClear ? "five" : i.mItemStatus == eItemStatus.Gold ? "gold" : "c" + (int)i.mKind;
			if (i != null) s += i.mItemStatus == eItemStatus.HorizontalClear ? " H" : i.mItemStatus == eItemStatus.VerticalClear ? " V" : i.mItemStatus == eItemStatus.TLClear ? " TL" : "";
			foreach (KeyValuePair<eSpecailItem, BaseSpecialItem> p in g.m_dSpecialItems)
				if (p.Value != null) s += " " + p.Key + (p.Value.mValue > 1 ? p.Value.mValue.ToString() : "");
			return s;
		}

		static readonly Dictionary<Component, int> s_Shown = new Dictionary<Component, int>();

		/// <summary>How many of a component's plays an earlier show printed; from now on all of them count as shown.</summary>
		static int Seen(Component c, int count)
		{
			s_Shown.TryGetValue(c, out int seen);
			s_Shown[c] = count;
			return seen;
		}
	}
}
