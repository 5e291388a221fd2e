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
	public GameObject m_gLevels; // TODO issue 8
	public GameObject m_shopList; // TODO issue 9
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

	public GameObject GetGoldObj()
	{
		return null; // TODO issue 9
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

	/// <summary>
	/// 棋盘无可消除：提示后大随机重排
	/// </summary>
	public void LoadFreshBigRandomTipUI()
	{
		CreateObj.Instance.CreateObjByString(uiRoot, "Prefabs/Widgets/FreshBigRandomTip");
		StartCoroutine(FreshBigRandom());
	}

	private System.Collections.IEnumerator FreshBigRandom()
	{
		yield return new WaitForSeconds(2f);
		MainGameManager.instance.MatchManager.BigRandom();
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

	public void LoadStrengFull()
	{
		// TODO issue 8
	}

	public void LoadTipCJ(int wordId)
	{
		// TODO issue 11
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
		NGUITools.AddChild(uiRoot.gameObject, Resources.Load("Prefabs/GameHall/" + tip) as GameObject);
	}

	/// <summary>
	/// 模糊背景
	/// </summary>
	public GameObject MainQuad()
	{
		return FuzzyScript.instance.obj;
	}

	public void OpenBuyGold()
	{
		// TODO issue 9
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
