// Stand-in for the Unity engine: textures (blank, with a real PNG encoding), WWW over file:// and
// http:// (GET and POST), and asset bundles kept as plain folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum TextureFormat { ARGB32, RGB24, RGBA32, Alpha8 }

	public class Texture2D : Texture
	{
		Color[] m_Pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
		/// <summary>
		/// The format and mipmap arguments are ignored here, and every texture keeps one RGBA
		/// colour per pixel; Unity allocates the texture in the requested format, with a mip chain
		/// when mipmap is true.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width; this.height = height;
			m_Pixels = new Color[width * height];
		}
		internal Texture2D() : this(1, 1) { }
		/// <summary>
		/// Compress does nothing in this stub, while Unity converts the texture in place to a
		/// compressed GPU format.
		/// </summary>
		public void Compress(bool highQuality) { }
		/// <summary>Nothing is rendered here: the screen reads back blank (black).</summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
		{
			for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = Color.black;
		}

		/// <summary>A real PNG file of the texture's pixels (8-bit RGBA).</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = m_Pixels[y * width + x];
					raw.WriteByte(ToByte(c.r)); raw.WriteByte(ToByte(c.g)); raw.WriteByte(ToByte(c.b)); raw.WriteByte(ToByte(c.a));
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] ihdr = new byte[13];
			BigEndian(ihdr, 0, width); BigEndian(ihdr, 4, height);
			ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static byte ToByte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255); }
		static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			BigEndian(head, 0, data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head);
			s.Write(data);
			byte[] typed = new byte[4 + data.Length];
			Array.Copy(head, 4, typed, 0, 4);
			Array.Copy(data, 0, typed, 4, data.Length);
			byte[] crc = new byte[4];
			BigEndian(crc, 0, (int)Crc32(typed, 0xffffffff));
			s.Write(crc);
		}
		static uint Crc32(byte[] data, uint c)
		{
			foreach (byte d in data)
			{
				c ^= d;
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xffffffff;
		}
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient s_Http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task m_Task;
		byte[] m_Bytes;
		string m_Error;
		public readonly string url;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			m_Task = Task.Run(async () =>
			{
				try
				{
					if (url.StartsWith("file://"))
					{
						string path = new Uri(url).LocalPath;
						m_Bytes = Directory.Exists(path) ? new byte[0] : File.ReadAllBytes(path);
						return;
					}
					HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
					if (postData != null) req.Content = new ByteArrayContent(postData);
					if (headers != null)
						foreach (KeyValuePair<string, string> h in headers)
							if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
								req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					HttpResponseMessage res = await s_Http.SendAsync(req);
					m_Bytes = await res.Content.ReadAsByteArrayAsync();
					if (!res.IsSuccessStatusCode) m_Error = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
				catch (Exception e)
				{
					m_Bytes = new byte[0];
					m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
				}
			});
		}

		/// <summary>The frame loop runs faster than the wire: asking waits for the answer.</summary>
		public bool isDone { get { m_Task.Wait(); return true; } }
		public string error { get { m_Task.Wait(); return m_Error; } }
		public byte[] bytes { get { m_Task.Wait(); return m_Bytes; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// Gives a blank 1×1 texture whatever was downloaded, whereas Unity decodes the received
		/// PNG or JPG data into the texture.
		/// </summary>
		public Texture2D texture { get { m_Task.Wait(); return new Texture2D(1, 1); } }
		/// <summary>
		/// Opens the folder named by the URL's local path and never uses the downloaded bytes;
		/// Unity builds the bundle from the data the request received.
		/// </summary>
		public AssetBundle assetBundle { get { return AssetBundle.CreateFromFile(new Uri(url).LocalPath); } }
		public void Dispose() { }
	}

	/// <summary>
	/// An asset bundle kept as a folder: a *.json file naming "m_Script" is that ScriptableObject with the
	/// other keys as its fields (a string field takes an object or array value as its JSON text); any other
	/// file is a TextAsset. Assets are named after their files, without extension.
	/// </summary>
	public class AssetBundle : Object
	{
		string m_Folder;

		public static AssetBundle CreateFromFile(string path)
		{
			if (!Directory.Exists(path)) return null;
			return new AssetBundle { m_Folder = path, name = Path.GetFileName(path.TrimEnd('/')) };
		}

		public Object[] LoadAll()
		{
			List<Object> all = new List<Object>();
			string[] files = Directory.GetFiles(m_Folder);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string f in files) all.Add(LoadFile(f));
			return all.ToArray();
		}

		public Object Load(string name)
		{
			foreach (string f in Directory.GetFiles(m_Folder))
				if (Path.GetFileNameWithoutExtension(f) == name) return LoadFile(f);
			return null;
		}

		/// <summary>
		/// Unload releases nothing here, unlike Unity, which frees the bundle and, when asked, the
		/// objects loaded from it.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { }

		static Object LoadFile(string file)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			byte[] data = File.ReadAllBytes(file);
			if (file.EndsWith(".json"))
			{
				using (JsonDocument doc = JsonDocument.Parse(data))
				{
					JsonElement script;
					if (doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("m_Script", out script))
					{
						Object so = Create(script.GetString(), doc.RootElement);
						so.name = name;
						return so;
					}
				}
			}
			return new TextAsset { name = name, m_Bytes = data };
		}

		static Object Create(string typeName, JsonElement fields)
		{
			Type type = null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = a.GetType(typeName);
				if (type != null) break;
			}
			if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type)) throw new InvalidDataException("No ScriptableObject " + typeName);
			Object so = (Object)Activator.CreateInstance(type, true);
			foreach (JsonProperty p in fields.EnumerateObject())
			{
				FieldInfo f = type.GetField(p.Name);
				if (f == null) continue;
				if (f.FieldType == typeof(string))
					f.SetValue(so, p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText());
				else
					f.SetValue(so, JsonSerializer.Deserialize(p.Value.GetRawText(), f.FieldType));
			}
			return so;
		}
	}
}
