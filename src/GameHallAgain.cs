/*
 * Every second in the game scene, reads the power info from PlayerInfo and stores the remaining
 * recovery time as text in a static. It also publishes this scene's suit panel through a static.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的体力倒计时
/// </summary>
public class GameHallAgain : MonoBehaviour
{
	/// <summary>
	/// 游戏场景中的购买服装界面
	/// </summary>
	public static GameObject BuySuitUIObj;

	/// <summary>
	/// 本场景的购买服装界面
	/// </summary>
	public GameObject BuySuitUI;

	/// <summary>
	/// 游戏场景中体力恢复的倒计时文字
	/// </summary>
	public static string GameScencePower = "";

	void Awake()
	{
		BuySuitUIObj = BuySuitUI;
	}

	void Start()
	{
		InvokeRepeating("UpdatePower", 0, 1);
	}

	void UpdatePower()
	{
		IDictionary<string, object> dic = PlayerInfo.GetInstence().GetPowerAbout();
		// TimeSpan text such as "01:23:45" gives "23:45" from Substring(3, 5), which is minutes
		// and seconds.
		GameScencePower = ((TimeSpan)dic["remainingTime"]).ToString().Substring(3, 5);
	}
}
