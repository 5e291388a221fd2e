using UnityEngine;
using ZendeLix;

/// <summary>
/// 地图上的关卡节点（LevelPrefab）
/// </summary>
public class LevelPointController : MonoBehaviour
{
	public UILabel lblLevel;

	/// <summary>
	/// 关卡图标（开启/未开启/星星锁）
	/// </summary>
	public UISprite spIcon;

	/// <summary>
	/// 关卡获得的星星
	/// </summary>
	public UISprite[] spStars;

	/// <summary>
	/// 星星锁
	/// </summary>
	public GameObject m_gLock;

	private LevelDetail mDetail;

	public void InitAboutLevelDetail(LevelDetail detail)
	{
		mDetail = detail;
		name = detail.LevelID.ToString();
		transform.localPosition = detail.mLevelUIpos;
		lblLevel.text = detail.LevelID.ToString();
		UpdataPlayerInfo();
		UpdataSpecialUI();
	}

	/// <summary>
	/// 按存档刷新关卡图标和星星
	/// </summary>
	public void UpdataPlayerInfo()
	{
		PlayerPlayLevelInfo info = PlayerInfo.GetInstence().GetPlayerLevelInfo(mDetail.LevelID);
		spIcon.spriteName = info.PlayLevelStatus == (int)eLevelStatus.closed ? "dt_guanka_suo" : "dt_guanka_kai";
		for (int i = 0; i < spStars.Length; i++)
		{
			spStars[i].enabled = i < info.StarNumbers;
		}
	}

	/// <summary>
	/// 星星锁：关卡已开启但星星不够
	/// </summary>
	public void UpdataSpecialUI()
	{
		m_gLock.SetActive(IsStarLocked());
	}

	private bool IsStarLocked()
	{
		return PlayerInfo.GetInstence().GetPlayerLevelInfo(mDetail.LevelID).PlayLevelStatus == (int)eLevelStatus.opening_unlocking
			&& PlayerInfo.GetInstence().GetCurStar() < mDetail.UnLockStar;
	}

	public void ShowLevelDetialPanel(float delay)
	{
		Invoke("ClickBtn", delay);
	}

	/// <summary>
	/// 点击关卡：开启的关卡打开关卡界面，星星不够的打开解锁界面，未开启的不响应
	/// </summary>
	public void ClickBtn()
	{
		if (PlayerInfo.GetInstence().GetPlayerLevelInfo(mDetail.LevelID).PlayLevelStatus == (int)eLevelStatus.closed)
		{
			return;
		}
		Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
		GameHallSceneCtrl hall = GameHallSceneCtrl.Instance;
		if (IsStarLocked())
		{
			PlayerPrefs.SetInt("LevenOpenCondition", mDetail.UnLockStar);
			Singleton<CreateObj>.Instance.CreateObjByString(hall.uiRoot, "Prefabs/GameHall/LevelLock").GetComponent<LevelLockManger>().LockCtrl(m_gLock);
			return;
		}
		PlayerInfo.GetInstence().SetCurLevel(mDetail.LevelID);
		if (hall.m_gPowerBG == null)
		{
			hall.m_gPowerBG = Singleton<CreateObj>.Instance.CreateObjByString(hall.uiRoot, "Prefabs/GameHall/PowerBG");
		}
		if (hall.m_gLevelRead == null)
		{
			hall.m_gLevelRead = Singleton<CreateObj>.Instance.CreateObjByString(hall.uiRoot, "Prefabs/GameHall/Panel-levelReadyDialog");
		}
		hall.m_gLevelRead.SetActive(true);
		hall.m_gLevelRead.GetComponentInChildren<LevelDialogManager>().ShowDialog(this);
	}

	public void LevelLockCtrl()
	{
		// TODO issue 8
	}
}
