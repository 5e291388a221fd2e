/*
 * Queues resource loads by priority, loads one per frame through Resources.Load, and caches each
 * result by path. Callers enqueue with AddWaitLoadResource and then run LoadResource as a
 * coroutine on some MonoBehaviour. RealProgress compares loaded and queued counts for the current
 * batch, and both counters reset once the queue is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 资源加载：先排队，切换界面时（或 LoadResource）每帧加载一个
/// </summary>
public class ResourcesLoader : Singleton<ResourcesLoader>
{
	public delegate void LoadSuccessHandler(ResourceObject res);
	public delegate void LoadFinishHandler();

	private class WaitItem
	{
		public string Type;
		public int Priority;
		public string Path;
		public string AssetName;
		public LoadSuccessHandler OnSuccess;
	}

	private List<WaitItem> m_lWaitList = new List<WaitItem>();
	/// <summary>
	/// Keyed by path alone; the type is compared separately in IsHave.
	/// </summary>
	private Dictionary<string, ResourceObject> m_dLoaded = new Dictionary<string, ResourceObject>();
	private int m_iTotal = 0;
	private int m_iLoaded = 0;

	/// <summary>
	/// 本轮加载的进度 0~1
	/// </summary>
	public float RealProgress
	{
		get
		{
			// Example: 4 queued and 1 loaded gives 0.25; with nothing queued it reports 1.
			return m_iTotal == 0 ? 1f : (float)m_iLoaded / m_iTotal;
		}
	}

	public void AddWaitLoadResource(string type, int priority, string path)
	{
		AddWaitLoadResource(type, priority, path, null, null);
	}

	/// <summary>
	/// 排队等待加载，assetName 为空时取路径本身的资源
	/// </summary>
	public void AddWaitLoadResource(string type, int priority, string path, string assetName, LoadSuccessHandler onSuccess)
	{
		// A cached path of the same type skips the queue and calls back at once, leaving the
		// counters alone.
		if (IsHave(type, path))
		{
			if (onSuccess != null)
			{
				onSuccess(m_dLoaded[path]);
			}
			return;
		}
		WaitItem item = new WaitItem();
		item.Type = type;
		item.Priority = priority;
		item.Path = path;
		item.AssetName = assetName;
		item.OnSuccess = onSuccess;
		// Inserts after the last item with equal or lower priority, so lower numbers load first
		// and ties keep arrival order; priorities 0,0,2 plus a new 1 become 0,0,1,2.
		int at = m_lWaitList.FindLastIndex(x => x.Priority <= priority) + 1;
		m_lWaitList.Insert(at, item);
		m_iTotal++;
	}

	/// <summary>
	/// 排队并马上在 host 上开始加载
	/// </summary>
	public void AddWaitLoadResource(MonoBehaviour host, string type, int priority, string path, string assetName, LoadSuccessHandler onSuccess)
	{
		AddWaitLoadResource(type, priority, path, assetName, onSuccess);
		// Passes a null type, so this coroutine drains every queued item, not just the one added.
		host.StartCoroutine(LoadResource(host, null, type));
	}

	/// <summary>
	/// 每帧加载一个排队的资源（type 为空时不分类型），全部加载完调用 onFinish
	/// </summary>
	public IEnumerator LoadResource(MonoBehaviour host, LoadFinishHandler onFinish, string type)
	{
		while (true)
		{
			WaitItem item = m_lWaitList.Find(x => string.IsNullOrEmpty(type) || x.Type == type);
			if (item == null)
			{
				break;
			}
			m_lWaitList.Remove(item);
			ResourceObject res = new ResourceObject();
			res.Path = item.Path;
			res.Type = item.Type;
			// A non-null asset name is appended as a sub-path: path A with name B loads A/B.
			res.ResObject = Resources.Load(item.AssetName == null ? item.Path : item.Path + "/" + item.AssetName);
			m_dLoaded[item.Path] = res;
			m_iLoaded++;
			if (item.OnSuccess != null)
			{
				item.OnSuccess(res);
			}
			yield return null;
		}
		// Counters reset only when nothing of any type remains queued, so a run filtered by type
		// can leave progress below 1.
		if (m_lWaitList.Count == 0)
		{
			m_iTotal = 0;
			m_iLoaded = 0;
		}
		if (onFinish != null)
		{
			onFinish();
		}
	}

	public bool IsHave(string type, string path)
	{
		ResourceObject res;
		return m_dLoaded.TryGetValue(path, out res) && res.Type == type;
	}

	public ResourceObject GetResourceOfAssetPath(string path)
	{
		ResourceObject res;
		m_dLoaded.TryGetValue(path, out res);
		return res;
	}
}
