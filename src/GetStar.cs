/*
 * Shows the player's current star total in this object's UILabel, once at Start and again whenever
 * UpdatePlayerStarValue is called.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的星星数
/// </summary>
public class GetStar : MonoBehaviour
{
	void Start()
	{
		UpdatePlayerStarValue();
	}

	/// <summary>
	/// 刷新显示玩家的总星数
	/// </summary>
	public void UpdatePlayerStarValue()
	{
		GetComponent<UILabel>().text = PlayerInfo.GetInstence().GetCurStar().ToString();
	}
}
