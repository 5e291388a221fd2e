/*
 * The game hall screen. Awake publishes Instance. InitScreen queues three hall prefabs for
 * preloading in the GameHall group, and OnEnable picks and plays the music for the scene that is
 * loaded.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏大厅界面（GAMEHALL）
/// </summary>
public class GameHallScene : BaseScreen
{
	public static GameHallScene Instance;

	/// <summary>
	/// 大厅公告的类型（公告表ID）
	/// </summary>
	public static int Type = 1;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 新玩家的初始体力
	/// </summary>
	public void SetPlayerPrefs()
	{
		// Only when no power is saved, so a returning player keeps theirs.
		if (!PlayerPrefs.HasKey("power"))
		{
			PlayerInfo.GetInstence().SavePlayerPower(Power.MaxPower);
		}
	}

	public override void ScreenStart()
	{
		// The base class hook; nothing else starts here.
		Debug.Log("game hall screen start");
	}

	public static void InitScreen(NorbeRoMessage msg)
	{
		//预加载大厅的界面
		Singleton<ResourcesLoader>.Instance.AddWaitLoadResource("GameHall", 0, "Prefabs/GameHall/LevelPrefab");
		Singleton<ResourcesLoader>.Instance.AddWaitLoadResource("GameHall", 0, "Prefabs/GameHall/Panel-levelReadyDialog");
		Singleton<ResourcesLoader>.Instance.AddWaitLoadResource("GameHall", 0, "Prefabs/GameHall/PowerPanel");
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
		// The loaded scene's name selects the music before it is played.
		Singleton<PlaySoundManager>.Instance.SetSceneSound(Application.loadedLevelName);
		Singleton<PlaySoundManager>.Instance.PlaySceneSound();
	}
}
