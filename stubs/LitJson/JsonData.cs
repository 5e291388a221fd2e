// Replacement for the rest of LitJson (JsonData, JsonMapper, JsonWriter, PropertyMetadata), compiled into
// the game beside src/LitJson's pieces: a JSON value tree, a parser and a writer, as BaseJsonObject uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace LitJson
{
	public enum JsonType { None, Object, Array, String, Int, Long, Double, Boolean }

	public class JsonException : Exception
	{
		public JsonException(string message) : base(message) { }
	}

	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public Type Type;
	}

	public class JsonData : IEnumerable
	{
		readonly JsonType type;
		readonly object value;
		readonly List<JsonData> list;
		readonly List<KeyValuePair<string, JsonData>> members;

		internal JsonData(JsonType type, object value)
		{
			this.type = type;
			this.value = value;
			if (type == JsonType.Array) list = new List<JsonData>();
			if (type == JsonType.Object) members = new List<KeyValuePair<string, JsonData>>();
		}

		public bool IsArray { get { return type == JsonType.Array; } }
		public bool IsInt { get { return type == JsonType.Int; } }

		public int Count
		{
			get
			{
				if (list != null) return list.Count;
				if (members != null) return members.Count;
				throw new InvalidOperationException("Instance of JsonData is not a list or a dictionary");
			}
		}

		public JsonData this[int index]
		{
			get
			{
				if (list != null) return list[index];
				if (members != null) return members[index].Value;
				throw new InvalidOperationException("Instance of JsonData is not a list");
			}
		}

		/// <summary>A member of an object; a missing one throws, as LitJson does.</summary>
		public JsonData this[string name]
		{
			get
			{
				if (members == null) throw new InvalidOperationException("Instance of JsonData is not a dictionary");
				foreach (KeyValuePair<string, JsonData> m in members)
					if (m.Key == name) return m.Value;
				throw new KeyNotFoundException("The given key '" + name + "' was not present in the dictionary.");
			}
		}

		internal void Add(JsonData item) { list.Add(item); }
		internal void Set(string name, JsonData item)
		{
			// A repeated name removes its earlier entry and appends the new value last, so the
			// index order and the enumeration put that member at the end; LitJson instead replaces
			// the value in the member's first position.
			members.RemoveAll(m => m.Key == name);
			members.Add(new KeyValuePair<string, JsonData>(name, item));
		}

		public IEnumerator GetEnumerator()
		{
			if (list != null) return list.GetEnumerator();
			if (members != null) return new OrderedDictionaryEnumerator(members.GetEnumerator());
			throw new InvalidOperationException("Instance of JsonData is not a list or a dictionary");
		}

		public static explicit operator int(JsonData d)
		{
			if (d.type != JsonType.Int) throw new InvalidCastException("Instance of JsonData doesn't hold an int");
			return (int)d.value;
		}
		public static explicit operator long(JsonData d)
		{
			if (d.type != JsonType.Long && d.type != JsonType.Int) throw new InvalidCastException("Instance of JsonData doesn't hold a long");
			return Convert.ToInt64(d.value);
		}
		public static explicit operator double(JsonData d)
		{
			if (d.type != JsonType.Double) throw new InvalidCastException("Instance of JsonData doesn't hold a double");
			return Convert.ToDouble(d.value, CultureInfo.InvariantCulture);
		}
		public static explicit operator string(JsonData d)
		{
			if (d == null) return null;
			if (d.type != JsonType.String) throw new InvalidCastException("Instance of JsonData doesn't hold a string");
			return (string)d.value;
		}
		public static explicit operator bool(JsonData d)
		{
			if (d.type != JsonType.Boolean) throw new InvalidCastException("Instance of JsonData doesn't hold a boolean");
			return (bool)d.value;
		}

		public override string ToString()
		{
			switch (type)
			{
				case JsonType.Object: return "JsonData object";
				case JsonType.Array: return "JsonData array";
				case JsonType.Double: return ((double)value).ToString("R", CultureInfo.InvariantCulture);
				default: return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}
	}

	public static class JsonMapper
	{
		/// <summary>Parses JSON text; empty text gives an empty object.</summary>
		public static JsonData ToObject(string json)
		{
			if (string.IsNullOrWhiteSpace(json)) return new JsonData(JsonType.Object, null);
			int at = 0;
			JsonData d = Parse(json, ref at);
			Skip(json, ref at);
			if (at != json.Length) throw new JsonException("Unexpected character '" + json[at] + "' at " + at);
			return d;
		}

		static void Skip(string s, ref int at)
		{
			while (at < s.Length && char.IsWhiteSpace(s[at])) at++;
		}

		static JsonData Parse(string s, ref int at)
		{
			Skip(s, ref at);
			if (at >= s.Length) throw new JsonException("Unexpected end of JSON text");
			char c = s[at];
			if (c == '{')
			{
				JsonData obj = new JsonData(JsonType.Object, null);
				at++;
				Skip(s, ref at);
				if (s[at] == '}') { at++; return obj; }
				while (true)
				{
					Skip(s, ref at);
					string name = ParseString(s, ref at);
					Skip(s, ref at);
					Expect(s, ref at, ':');
					obj.Set(name, Parse(s, ref at));
					Skip(s, ref at);
					if (s[at] == ',') { at++; continue; }
					Expect(s, ref at, '}');
					return obj;
				}
			}
			if (c == '[')
			{
				JsonData arr = new JsonData(JsonType.Array, null);
				at++;
				Skip(s, ref at);
				if (s[at] == ']') { at++; return arr; }
				while (true)
				{
					arr.Add(Parse(s, ref at));
					Skip(s, ref at);
					if (s[at] == ',') { at++; continue; }
					Expect(s, ref at, ']');
					return arr;
				}
			}
			if (c == '"') return new JsonData(JsonType.String, ParseString(s, ref at));
			if (Word(s, ref at, "true")) return new JsonData(JsonType.Boolean, true);
			if (Word(s, ref at, "false")) return new JsonData(JsonType.Boolean, false);
			if (Word(s, ref at, "null")) return null;
			int start = at;
			while (at < s.Length && "+-0123456789.eE".IndexOf(s[at]) >= 0) at++;
			string num = s.Substring(start, at - start);
			if (num.Length == 0) throw new JsonException("Unexpected character '" + c + "' at " + start);
			int i; long l; double d;
			if (num.IndexOfAny(new[] { '.', 'e', 'E' }) < 0)
			{
				if (int.TryParse(num, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return new JsonData(JsonType.Int, i);
				if (long.TryParse(num, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return new JsonData(JsonType.Long, l);
			}
			if (!double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) throw new JsonException("Bad number " + num);
			return new JsonData(JsonType.Double, d);
		}

		static bool Word(string s, ref int at, string w)
		{
			if (string.CompareOrdinal(s, at, w, 0, w.Length) != 0) return false;
			at += w.Length;
			return true;
		}

		static void Expect(string s, ref int at, char c)
		{
			if (at >= s.Length || s[at] != c) throw new JsonException("Expected '" + c + "' at " + at);
			at++;
		}

		static string ParseString(string s, ref int at)
		{
			Expect(s, ref at, '"');
			StringBuilder sb = new StringBuilder();
			while (at < s.Length && s[at] != '"')
			{
				char c = s[at++];
				if (c != '\\') { sb.Append(c); continue; }
				char e = s[at++];
				switch (e)
				{
					case 'n': sb.Append('\n'); break;
					case 't': sb.Append('\t'); break;
					case 'r': sb.Append('\r'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u': sb.Append((char)Convert.ToInt32(s.Substring(at, 4), 16)); at += 4; break;
					default: sb.Append(e); break;
				}
			}
			Expect(s, ref at, '"');
			return sb.ToString();
		}
	}

	public class JsonWriter
	{
		readonly StringBuilder sb;
		readonly Stack<bool> first = new Stack<bool>();
		bool afterName;

		public JsonWriter(StringBuilder sb) { this.sb = sb; }

		/// <summary>
		/// Nothing here checks the context, so a value written inside an object without a property
		/// name goes out as given; LitJson's writer validates by default and throws a JsonException
		/// for that.
		/// </summary>
		void Value(string text)
		{
			if (!afterName && first.Count > 0)
			{
				if (!first.Peek()) sb.Append(',');
				first.Pop(); first.Push(false);
			}
			afterName = false;
			sb.Append(text);
		}

		public void WriteObjectStart() { Value("{"); first.Push(true); }
		public void WriteObjectEnd() { first.Pop(); sb.Append('}'); }
		public void WriteArrayStart() { Value("["); first.Push(true); }
		public void WriteArrayEnd() { first.Pop(); sb.Append(']'); }
		public void WritePropertyName(string name) { Value(Quote(name) + ":"); afterName = true; }
		public void Write(int v) { Value(v.ToString(CultureInfo.InvariantCulture)); }
		public void Write(long v) { Value(v.ToString(CultureInfo.InvariantCulture)); }
		public void Write(bool v) { Value(v ? "true" : "false"); }
		/// <summary>A double keeps a decimal point, so it reads back as a double.</summary>
		public void Write(double v)
		{
			string s = v.ToString("R", CultureInfo.InvariantCulture);
			if (s.IndexOfAny(new[] { '.', 'E', 'e' }) < 0) s += ".0";
			Value(s);
		}
		public void Write(string v) { Value(v == null ? "null" : Quote(v)); }

		static string Quote(string s)
		{
			StringBuilder q = new StringBuilder("\"");
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': q.Append("\\\""); break;
					case '\\': q.Append("\\\\"); break;
					case '\n': q.Append("\\n"); break;
					case '\r': q.Append("\\r"); break;
					case '\t': q.Append("\\t"); break;
					default:
						if (c < ' ') q.Append("\\u").Append(((int)c).ToString("x4"));
						else q.Append(c);
						break;
				}
			}
			return q.Append('"').ToString();
		}
	}
}
