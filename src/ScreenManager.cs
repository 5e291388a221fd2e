/*
 * Changes screens by ID, where each ID maps to a Unity scene and a class name. ChangeScreen checks
 * the IDs and starts DoChangeScreen, which releases the current screen and optionally shows a
 * loading scene. It then calls the target class's static InitScreen, drains the ResourcesLoader
 * queue, calls LoadResSuccess, loads the target scene and calls ScreenStart on its BaseScreen.
 * m_bChanging blocks overlapping changes until that sequence ends.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 界面切换：界面ID对应一个场景和一个界面类
/// </summary>
public class ScreenManager : MonoBehaviour
{
	/// <summary>
	/// 界面ID, 场景名, 界面类
	/// </summary>
	private static readonly string[,] SCREENS = {
		{ "STARTGAME", "StartGame", "StartGameScene" },
		{ "LoadingAssets", "LoadingAssets", "LoadingAssetsScene" },
		{ "GAMEHALL", "GameHall", "GameHallScene" },
		{ "LOADING", "Loading", "LoadingScene" },
		{ "GAME", "GameScene", "GameScene" },
		{ "Scene_1", "Scene_1", "ScreenTest_1" },
		{ "Scene_2", "Scene_2", "ScreenTest_2" },
		{ "LoadingSceneTest", "LoadingSceneTest", "LoadingScreenTest" },
	};

	private static ScreenManager m_instance;

	public static ScreenManager Instance
	{
		get
		{
			// Created lazily on a new object that is kept across scene loads.
			if (m_instance == null)
			{
				GameObject go = new GameObject("ScreenManager");
				DontDestroyOnLoad(go);
				m_instance = go.AddComponent<ScreenManager>();
			}
			return m_instance;
		}
	}

	private BaseScreen m_CurrScreen;
	private bool m_bChanging = false;

	/// <summary>
	/// 当前界面
	/// </summary>
	public BaseScreen CurrScreen
	{
		get
		{
			if (m_CurrScreen == null)
			{
				m_CurrScreen = FindObjectOfType<BaseScreen>();
			}
			return m_CurrScreen;
		}
	}

	/// <summary>
	/// 切换界面，loadingId 不为空时先显示加载界面；正在切换时不再切换
	/// </summary>
	public void ChangeScreen(MonoBehaviour caller, string screenId, string loadingId, NorbeRoMessage msg = null)
	{
		// A request made during a change is dropped, not queued.
		if (m_bChanging)
		{
			return;
		}
		// Unknown IDs are logged and refused before the flag is set, so they cannot lock the
		// manager.
		if (FindScreen(screenId) < 0 || (loadingId != null && FindScreen(loadingId) < 0))
		{
			Debug.LogError("unknown screen " + screenId + " / " + loadingId);
			return;
		}
		m_bChanging = true;
		StartCoroutine(DoChangeScreen(screenId, loadingId, msg));
	}

	private IEnumerator DoChangeScreen(string screenId, string loadingId, NorbeRoMessage msg)
	{
		if (CurrScreen != null)
		{
			CurrScreen.ReleaseScreen();
		}
		if (loadingId != null)
		{
			yield return StartCoroutine(LoadScreen(loadingId));
			yield return null;
		}
		int index = FindScreen(screenId);
		// Looks the class up by its plain name in this assembly; a missing class turns the static
		// calls into no-ops.
		Type screenType = typeof(ScreenManager).Assembly.GetType(SCREENS[index, 2]);
		CallStatic(screenType, "InitScreen", new object[] { msg });
		// An empty type filter makes every queued resource load before the scene switch.
		yield return StartCoroutine(ResourcesLoader.Instance.LoadResource(this, null, string.Empty));
		CallStatic(screenType, "LoadResSuccess", null);
		yield return StartCoroutine(LoadScreen(screenId));
		m_bChanging = false;
	}

	/// <summary>
	/// 加载界面的场景，加载好后调用它的 ScreenStart
	/// </summary>
	private IEnumerator LoadScreen(string screenId)
	{
		int index = FindScreen(screenId);
		m_CurrScreen = null;
		// The new scene is active only on the next frame, so the search for its screen waits one
		// frame.
		Application.LoadLevel(SCREENS[index, 1]);
		yield return null;
		m_CurrScreen = FindObjectOfType(typeof(ScreenManager).Assembly.GetType(SCREENS[index, 2])) as BaseScreen;
		if (m_CurrScreen != null)
		{
			m_CurrScreen.ScreenStart();
		}
	}

	private static int FindScreen(string screenId)
	{
		for (int i = 0; i < SCREENS.GetLength(0); i++)
		{
			if (SCREENS[i, 0] == screenId)
			{
				return i;
			}
		}
		return -1;
	}

	private static void CallStatic(Type screenType, string method, object[] args)
	{
		// Only public static methods are invoked; a null type or a missing method does nothing.
		MethodInfo mi = screenType == null ? null : screenType.GetMethod(method, BindingFlags.Public | BindingFlags.Static);
		if (mi != null)
		{
			mi.Invoke(null, args);
		}
	}
}
