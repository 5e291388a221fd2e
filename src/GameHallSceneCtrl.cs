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

	public void IsShare()
	{
		// TODO issue 12
	}

	public GameObject LoadActivityButton()
	{
		return null; // TODO issue 11
	}

	public GameObject LoadBuySuitUITow()
	{
		return null; // TODO issue 10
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

	/// <summary>
	/// 关卡开始的过关条件提示（WinCondition 预设，自己销毁后开始游戏）
	/// </summary>
	public void LoadWinCondition()
	{
		CreateObj.Instance.CreateObjByString(uiRoot, "Prefabs/Widgets/WinCondition");
	}

	public void LoadWx(Tips tip)
	{
		// TODO issue 12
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
