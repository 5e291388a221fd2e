/*
 * Controls the hall, and the game scene too: it creates panels and tips under uiRoot or the main
 * camera. Some panels are kept after their first creation and only reactivated later. The gold
 * label is kept current through PlayerPropMgr.OnRefreshMoney, which Start subscribes to and
 * OnDestroy removes. Instance is set in Awake.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅（游戏中也有）的总控：打开各个界面和提示
/// </summary>
public class GameHallSceneCtrl : MonoBehaviour
{
	public static GameHallSceneCtrl Instance;

	/// <summary>
	/// 购买服装界面
	/// </summary>
	public GameObject BuySuitUIObj;
	/// <summary>
	/// 购买角色界面
	/// </summary>
	[System.NonSerialized]
	public GameObject BuySuitUIObjTow;
	/// <summary>
	/// 抽奖转盘界面
	/// </summary>
	[System.NonSerialized]
	public GameObject GamblingUI;
	/// <summary>
	/// 关卡界面
	/// </summary>
	[System.NonSerialized]
	public GameObject m_gLevelRead;
	/// <summary>
	/// 地图上所有关卡的父物体
	/// </summary>
	public GameObject m_gLevels;
	/// <summary>
	/// 商店界面
	/// </summary>
	public GameObject m_shopList;
	/// <summary>
	/// 签到得银币的特效
	/// </summary>
	[System.NonSerialized]
	public GameObject silverEff;
	/// <summary>
	/// 大厅的签到按钮
	/// </summary>
	public GameObject singBut;
	/// <summary>
	/// 大厅顶部的银币面板
	/// </summary>
	public SilverPanel m_silver;
	/// <summary>
	/// 界面和提示的父物体
	/// </summary>
	public Transform uiRoot;

	/// <summary>
	/// 大厅顶部的金币数
	/// </summary>
	public UILabel m_lGold;

	/// <summary>
	/// 大厅顶部的总星数（GetStar）
	/// </summary>
	public GameObject m_gStar;

	/// <summary>
	/// 关卡界面后面的暗色背景
	/// </summary>
	[System.NonSerialized]
	public GameObject m_gPowerBG;

	/// <summary>
	/// The power panel, made by the first OpenStreng and reactivated after that.
	/// </summary>
	private GameObject m_gStreng;

	/// <summary>
	/// 购买金币界面
	/// </summary>
	private GameObject m_gBuyGold;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		// The paper controller is initialised before the money is painted.
		MainPaperController.instance.Init();
		RefreshUIMoney();
		// A first refresh runs before subscribing, so the label is right before any change event
		// arrives.
		Singleton<PlayerPropMgr>.Instance.OnRefreshMoney += RefreshUIMoney;
	}

	void OnDestroy()
	{
		// Removing the handler stops the prop manager from calling a destroyed controller.
		Singleton<PlayerPropMgr>.Instance.OnRefreshMoney -= RefreshUIMoney;
	}

	/// <summary>
	/// 模糊背景
	/// </summary>
	public static void IsFuzz(GameObject fuzz1, GameObject fuzz2)
	{
		// In the "GameHall" scene fuzz1 is shown and in any other scene fuzz2, so exactly one of
		// them is active.
		bool hall = Application.loadedLevelName == "GameHall";
		fuzz1.SetActive(hall);
		fuzz2.SetActive(!hall);
	}

	/// <summary>
	/// 大厅顶部的金币（刷新后返回）
	/// </summary>
	public GameObject GetGoldObj()
	{
		// Refreshed first so the label holds the current gold when it is handed back.
		RefreshUIMoney();
		return m_lGold.gameObject;
	}

	public GameObject GetSilverObj()
	{
		return m_silver.gameObject;
	}

	public GameObject GetStarObj()
	{
		return m_gStar;
	}

	/// <summary>
	/// 打开邀请好友/分享界面
	/// </summary>
	public void IsShare()
	{
		NGUITools.AddChild(Camera.main.gameObject, Resources.Load("Prefabs/GameHall/InviteFriendsView") as GameObject);
	}

	/// <summary>
	/// 签到按钮上的提示动画（今天还没签到）
	/// </summary>
	public GameObject LoadActivityButton()
	{
		return Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/SignAnimation");
	}

	/// <summary>
	/// 购买角色界面（没有时创建）
	/// </summary>
	public GameObject LoadBuySuitUITow()
	{
		// Unity's null check is also true after the panel has been destroyed, so it is built again
		// then.
		if (BuySuitUIObjTow == null)
		{
			BuySuitUIObjTow = Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/suit/BuyRole");
		}
		return BuySuitUIObjTow;
	}

	/// <summary>
	/// 棋盘无可消除：提示后大随机重排
	/// </summary>
	public void LoadFreshBigRandomTipUI()
	{
		CreateObj.Instance.CreateObjByString(uiRoot, "Prefabs/Widgets/FreshBigRandomTip");
		// The coroutine runs on this controller and waits two seconds before the reshuffle; if
		// this object is destroyed in that time, the reshuffle doesn't happen.
		StartCoroutine(FreshBigRandom());
	}

	private System.Collections.IEnumerator FreshBigRandom()
	{
		yield return new WaitForSeconds(2f);
		MainGameManager.instance.MatchManager.BigRandom();
	}

	/// <summary>
	/// 需要联网等文字提示（JoinNetTip，一秒后自毁；兑换码的错误提示改写它的文字）：同时只有一个
	/// </summary>
	public void LoadIsJoinNet(int wordId)
	{
		// Unity names an instance after its prefab plus "(Clone)", so a tip that is still showing
		// is found and reused and only its text changes.
		Transform tip = Camera.main.transform.Find("JoinNetTip(Clone)");
		if (tip == null) tip = Singleton<CreateObj>.Instance.CreateObjByString(Camera.main.transform, "Prefabs/GameHall/JoinNetTip").transform;
		tip.Find("LabelTip").GetComponent<UILabel>().text = Singleton<WordTool>.Instance.GetWord(wordId);
	}

	/// <summary>
	/// 今天已经签过到
	/// </summary>
	public void LoadRepeatSign()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/RepeatSign");
	}

	/// <summary>
	/// 补签金币不足
	/// </summary>
	public void LoadReplevinNoMoney()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/ReplevinNoMoney");
	}

	/// <summary>
	/// 没有可以补签的日子（或联网失败）
	/// </summary>
	public void LoadReplevinRepeaUI()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/ReplevinRepeat");
	}

	/// <summary>
	/// 签到成功
	/// </summary>
	public void LoadSignSuccessUI()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/SignSuccess");
	}

	/// <summary>
	/// 签到得银币的特效，飞向银币面板
	/// </summary>
	public GameObject LoadSilverEffUI()
	{
		// Each call makes a new effect and overwrites the reference with the latest one.
		silverEff = Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/SignPrefabs/SilverEff");
		return silverEff;
	}

	/// <summary>
	/// 体力已满的提示
	/// </summary>
	public void LoadStrengFull()
	{
		// Reuses the single network tip with a different word.
		LoadIsJoinNet(2580);
	}

	/// <summary>
	/// 抽奖的文字提示
	/// </summary>
	public void LoadTipCJ(int wordId)
	{
		// The word id is set right after creation, before the tip's next frame.
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/GameHall/WordTip").GetComponent<WordTipCtrl>().WordId = wordId;
	}

	/// <summary>
	/// 关卡开始的过关条件提示（WinCondition 预设，自己销毁后开始游戏）
	/// </summary>
	public void LoadWinCondition()
	{
		CreateObj.Instance.CreateObjByString(uiRoot, "Prefabs/Widgets/WinCondition");
	}

	/// <summary>
	/// 分享的提示（预设名同提示名）
	/// </summary>
	public void LoadWx(Tips tip)
	{
		// The enum value's name becomes the last part of the prefab path.
		NGUITools.AddChild(uiRoot.gameObject, Resources.Load("Prefabs/GameHall/" + tip) as GameObject);
	}

	/// <summary>
	/// 模糊背景
	/// </summary>
	public GameObject MainQuad()
	{
		return FuzzyScript.instance.obj;
	}

	/// <summary>
	/// 购买金币界面
	/// </summary>
	public void OpenBuyGold()
	{
		// Made once and then only reactivated, the same pattern as OpenStreng.
		if (m_gBuyGold == null)
		{
			m_gBuyGold = Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/GameHall/BuyGold");
		}
		m_gBuyGold.SetActive(true);
	}

	/// <summary>
	/// 金币不足
	/// </summary>
	public void OpenLackGold()
	{
		// Unlike buy-gold, a new panel is made on each call.
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/GameHall/LackGold");
	}

	/// <summary>
	/// 体力界面
	/// </summary>
	public void OpenStreng()
	{
		if (m_gStreng == null)
		{
			m_gStreng = Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/GameHall/PowerPanel");
		}
		m_gStreng.SetActive(true);
	}

	/// <summary>
	/// 购买成功：刷新金币，提示成功
	/// </summary>
	public void PaySuccess()
	{
		RefreshUIMoney();
		// Repaints the money before the success message opens.
		BuyResultCtrl.Instacne.OpenSuccess();
	}

	public GameObject PowerBGsprite()
	{
		return m_gPowerBG;
	}

	/// <summary>
	/// 道具在本关的使用次数已到上限的提示（自己销毁）
	/// </summary>
	public void PropLimit()
	{
		CreateObj.Instance.CreateObjByString(uiRoot, "Prefabs/Widgets/PropLimit");
	}

	/// <summary>
	/// 刷新金币和钻石（金币、银币变化时 PlayerPropMgr.OnRefreshMoney 也调用）
	/// </summary>
	public void RefreshUIMoney(int gold = 0, int silver = 0)
	{
		// Gold is read from PlayerPropMgr, not from the arguments; the defaults let Start and
		// GetGoldObj call this with none.
		m_lGold.text = Singleton<PlayerPropMgr>.Instance.Gold.ToString();
		// The hall interface may not exist, for example in the game scene, so it is checked.
		if (UIGameHallInterface.instance != null)
		{
			UIGameHallInterface.instance.UpdatePlayerCurrency();
		}
	}
}
