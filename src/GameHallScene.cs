using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏大厅界面（GAMEHALL）
/// </summary>
public class GameHallScene : BaseScreen
{
	public override void ScreenStart()
	{
		Debug.Log("game hall screen start");
	}

	public static void InitScreen(NorbeRoMessage msg)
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
