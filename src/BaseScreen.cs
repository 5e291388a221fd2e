using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面基类：每个场景有一个，切换界面时由 ScreenManager 调用
/// </summary>
public abstract class BaseScreen : MonoBehaviour
{
	/// <summary>
	/// 场景加载好后调用
	/// </summary>
	public virtual void ScreenStart()
	{
	}

	/// <summary>
	/// 离开本界面前调用
	/// </summary>
	public virtual void ReleaseScreen()
	{
	}

	/// <summary>
	/// 取已加载的资源
	/// </summary>
	public virtual ResourceObject GetResourceOfAssetPath(string path)
	{
		return ResourcesLoader.Instance.GetResourceOfAssetPath(path);
	}
}
