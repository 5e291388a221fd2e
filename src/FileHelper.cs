/*
 * Filesystem helpers for paths, directories, copying, writing and hashing. CopyUnityToExternal is
 * the only asynchronous path: it runs Copy as a coroutine on the caller's MonoBehaviour, and Copy
 * writes the result through CreateFile.
 */
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 文件操作：路径整理、建目录、拷贝、写文件、MD5
/// </summary>
public class FileHelper : Singleton<FileHelper>
{
	/// <summary>
	/// 整理路径：去掉换行和首尾空白，反斜杠换成斜杠，去掉重复的斜杠
	/// </summary>
	public string NormalPath(string path)
	{
		path = path.Replace("\r", string.Empty).Replace("\n", string.Empty).Trim().Replace("\\", "/");
		while (path.Contains("//"))
		{
			path = path.Replace("//", "/");
		}
		return path;
	}

	/// <summary>
	/// 建立 path 中 start 到 end 之间那段目录
	/// </summary>
	public void CreateFloder(string path, int start, int end)
	{
		// Takes end - start characters, so "a/b/c.txt" with 0 and 3 gives "a/b". CreateDirectory
		// also makes any missing parent directories.
		Directory.CreateDirectory(path.Substring(start, end - start));
	}

	/// <summary>
	/// 把包内（StreamingAssets）的文件拷到外部目录，完成后调用 done
	/// </summary>
	public void CopyUnityToExternal(MonoBehaviour host, string from, string to, CallBack.Callback done)
	{
		host.StartCoroutine(Copy(from.Contains("://") ? from : "file://" + from, to, done));
	}

	private IEnumerator Copy(string url, string to, CallBack.Callback done)
	{
		WWW www = new WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error))
		{
			CreateFile(to, www.bytes);
		}
		else
		{
			Debug.LogError("copy " + url + " failed : " + www.error);
		}
		www.Dispose();
		// done runs whether or not the file was written, so a failure shows only in the log.
		done();
	}

	/// <summary>
	/// 数据的 MD5（32 位小写十六进制）
	/// </summary>
	public string GetMD5(byte[] data)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in MD5.Create().ComputeHash(data))
		{
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// 写文件（已有时覆盖）
	/// </summary>
	public void CreateFile(string path, byte[] data)
	{
		File.WriteAllBytes(path, data);
	}

	/// <summary>
	/// 把 from 目录下的所有文件（含子目录）拷到 to 目录，已有的覆盖
	/// </summary>
	public void CopyAllTo(string from, string to)
	{
		foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
		{
			// Strips the source prefix to keep the relative path. For example, with from "/src",
			// the file "/src/sub/a.txt" maps to to + "sub/a.txt".
			string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target, true);
		}
	}
}
