using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅（游戏中也有）的总控：打开各个界面和提示
/// </summary>
public class GameHallSceneCtrl : MonoBehaviour
{
	public static GameHallSceneCtrl Instance;

	public GameObject BuySuitUIObj; // TODO issue 10
	public GameObject BuySuitUIObjTow; // TODO issue 10
	public GameObject GamblingUI; // TODO issue 11
	public GameObject m_gLevelRead; // TODO issue 6
	public GameObject m_gLevels; // TODO issue 8
	public GameObject m_shopList; // TODO issue 9
	public GameObject silverEff; // TODO issue 11
	public GameObject singBut; // TODO issue 11
	public Transform uiRoot; // TODO issue 6

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 模糊背景
	/// </summary>
	public static void IsFuzz(GameObject fuzz1, GameObject fuzz2)
	{
		// TODO issue 6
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
		NGUITools.AddChild(uiRoot.gameObject, Resources.Load("Prefabs/GameHall/InviteFriendsView") as GameObject);
	}

	public GameObject LoadActivityButton()
	{
		return null; // TODO issue 11
	}

	public GameObject LoadBuySuitUITow()
	{
		return null; // TODO issue 10
	}

	public void LoadFreshBigRandomTipUI()
	{
		// TODO issue 4
	}

	public void LoadIsJoinNet(int wordId)
	{
		// TODO issue 6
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

	public GameObject MainQuad()
	{
		return null; // TODO issue 6
	}

	public void OpenBuyGold()
	{
		// TODO issue 9
	}

	public void OpenLackGold()
	{
		// TODO issue 6
	}

	public void OpenStreng()
	{
		// TODO issue 6
	}

	public void PaySuccess()
	{
		// TODO issue 10
	}

	public GameObject PowerBGsprite()
	{
		return null; // TODO issue 6
	}

	public void PropLimit()
	{
		// TODO issue 5
	}

	public void RefreshUIMoney()
	{
		// TODO issue 6
	}
}
