using UnityEngine;
using ZendeLix;

/// <summary>
/// 地图上的关卡节点（LevelPrefab）
/// </summary>
public class LevelPointController : MonoBehaviour
{
	public UILabel lblLevel;

	public void InitAboutLevelDetail(LevelDetail detail)
	{
		// TODO issue 6
	}

	public void UpdataPlayerInfo()
	{
		// TODO issue 6
	}

	public void UpdataSpecialUI()
	{
		// TODO issue 6
	}

	public void ShowLevelDetialPanel(float delay)
	{
		// TODO issue 6
	}

	public void ClickBtn()
	{
		// TODO issue 6
	}

	public void LevelLockCtrl()
	{
		// TODO issue 8
	}
}
