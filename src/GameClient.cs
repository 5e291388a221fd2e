/*
 * Creates a persistent GameClient on first access and loads the item data bundle from the data
 * folder in a coroutine. Progress rises by one after the download, the bundle read, LoadTemp and
 * the unload.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 客户端启动时加载资源包：Progress 每完成一步加一，共四步
/// </summary>
public class GameClient : MonoBehaviour
{
	private static GameClient m_instance;

	public static GameClient Instance
	{
		get
		{
			// The object is made on first access and kept across scene loads.
			if (m_instance == null)
			{
				GameObject go = new GameObject("GameClient");
				DontDestroyOnLoad(go);
				m_instance = go.AddComponent<GameClient>();
			}
			return m_instance;
		}
	}

	/// <summary>
	/// 加载进度（0~4）
	/// </summary>
	public static float Progress = 0;

	public void LoadBundleAssets()
	{
		Progress = 0;
		StartCoroutine(LoadBundle(ItemTempDataManager.ITEM_TEMP_DATA));
	}

	private IEnumerator LoadBundle(string name)
	{
		WWW www = new WWW("file://" + Application.dataPath + "/" + name);
		yield return www;
		Progress++;
		AssetBundle bundle = www.assetBundle;
		yield return null;
		Progress++;
		ItemTempDataManager.Instance.LoadTemp(name, bundle);
		yield return null;
		Progress++;
		// Unload(false) frees the bundle but keeps the assets already loaded from it.
		bundle.Unload(false);
		yield return null;
		Progress++;
	}
}
