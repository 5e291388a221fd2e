/*
 * A start screen that asks the network manager for a version check when it begins. It downloads an
 * update when the check reports one, and only logs failures and success. On enable it sets and
 * plays the scene sound for the loaded level.
 */
using UnityEngine;

using ZendeLix;

public class StartGameScene : BaseScreen {

	public StartGameScene()
	{
	}

	// Use this for initialization
	public override void ScreenStart()
	{
		Debug.Log("hall screen start");
		DynamicNetManager.Instance.InitManager(OnCheckVersion, null, OnCheckVersionFailed);
	}

	/// <summary>
	/// 版本检查结果：version 为服务器版本号中第一个比客户端大的位，-1 时已是最新，否则下载更新
	/// </summary>
	private void OnCheckVersion(int version)
	{
		Debug.Log("check version result : " + version);
		// Any value below zero, not only -1, skips the download.
		if (version >= 0)
		{
			DynamicNetManager.Instance.StartDownload(OnDownloadSuccess, OnDownloadFailed, null);
		}
	}

	private void OnCheckVersionFailed()
	{
		Debug.Log("check version failed, go on with v" + DynamicNetManager.Version);
	}

	private void OnDownloadSuccess()
	{
		Debug.Log("download update success");
	}

	private void OnDownloadFailed()
	{
		Debug.Log("download update failed");
	}

	public static void InitScreen (NorbeRoMessage msg)
	{
	
	}

	public override void ReleaseScreen()
	{
	}
	
	public static void LoadResSuccess()
	{
		Debug.Log("loading gamehall scene resource load success!");
	}

	void OnEnable()
	{
		Singleton<PlaySoundManager>.Instance.SetSceneSound(Application.loadedLevelName);
		Singleton<PlaySoundManager>.Instance.PlaySceneSound();
	}
}
