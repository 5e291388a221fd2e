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
