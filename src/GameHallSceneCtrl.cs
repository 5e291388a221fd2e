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
	public GameObject GamblingUI; // TODO issue 11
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
	public GameObject silverEff; // TODO issue 11
	public GameObject singBut; // TODO issue 11
	/// <summary>
	/// 界面和提示的父物体
	/// </summary>
	public Transform uiRoot;

	/// <summary>
	/// 大厅顶部的金币数
	/// </summary>
	public UILabel m_lGold;

	/// <summary>
	/// 关卡界面后面的暗色背景
	/// </summary>
	[System.NonSerialized]
	public GameObject m_gPowerBG;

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
		MainPaperController.instance.Init();
		RefreshUIMoney();
	}

	/// <summary>
	/// 模糊背景
	/// </summary>
	public static void IsFuzz(GameObject fuzz1, GameObject fuzz2)
	{
		bool hall = Application.loadedLevelName == "GameHall";
		fuzz1.SetActive(hall);
		fuzz2.SetActive(!hall);
	}

	/// <summary>
	/// 大厅顶部的金币（刷新后返回）
	/// </summary>
	public GameObject GetGoldObj()
	{
		RefreshUIMoney();
		return m_lGold.gameObject;
	}

	public GameObject GetSilverObj()
	{
		return null; // TODO issue 11
	}

	public GameObject GetStarObj()
	{
		return null; // TODO issue 7
	}

	/// <summary>
	/// 打开邀请好友/分享界面
	/// </summary>
	public void IsShare()
	{
		NGUITools.AddChild(Camera.main.gameObject, Resources.Load("Prefabs/GameHall/InviteFriendsView") as GameObject);
	}

	public GameObject LoadActivityButton()
	{
		return null; // TODO issue 11
	}

	/// <summary>
	/// 购买角色界面（没有时创建）
	/// </summary>
	public GameObject LoadBuySuitUITow()
	{
		if (BuySuitUIObjTow == null)
		{
			BuySuitUIObjTow = Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/suit/BuyRole");
		}
		return BuySuitUIObjTow;
	}

	public void LoadFreshBigRandomTipUI()
	{
		// TODO issue 4
	}

	/// <summary>
	/// 需要联网等文字提示
	/// </summary>
	public void LoadIsJoinNet(int wordId)
	{
		Singleton<CreateObj>.Instance.CreateObjByString(uiRoot, "Prefabs/GameHall/WordTip").GetComponent<WordTipCtrl>().WordId = wordId;
	}

	public void LoadRepeatSign()
	{
		// TODO issue 11
	}

	public void LoadReplevinNoMoney()
	{
		// TODO issue 11
	}

	public void LoadReplevinRepeaUI()
	{
		// TODO issue 11
	}

	public void LoadSignSuccessUI()
	{
		// TODO issue 11
	}

	public GameObject LoadSilverEffUI()
	{
		return null; // TODO issue 11
	}

	/// <summary>
	/// 体力已满的提示
	/// </summary>
	public void LoadStrengFull()
	{
		LoadIsJoinNet(2580);
	}

	public void LoadTipCJ(int wordId)
	{
		// TODO issue 11
	}

	public void LoadWinCondition()
	{
		// TODO issue 4
	}

	/// <summary>
	/// 分享的提示（预设名同提示名）
	/// </summary>
	public void LoadWx(Tips tip)
	{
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
		BuyResultCtrl.Instacne.OpenSuccess();
	}

	public GameObject PowerBGsprite()
	{
		return m_gPowerBG;
	}

	public void PropLimit()
	{
		// TODO issue 5
	}

	/// <summary>
	/// 刷新金币和钻石
	/// </summary>
	public void RefreshUIMoney()
	{
		m_lGold.text = Singleton<PlayerPropMgr>.Instance.Gold.ToString();
		if (UIGameHallInterface.instance != null)
		{
			UIGameHallInterface.instance.UpdatePlayerCurrency();
		}
	}
}
