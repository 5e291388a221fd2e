using System;
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的体力图标和倒计时
/// </summary>
public class StrengIcon : MonoBehaviour
{
	public UILabel StrengthTime;

	/// <summary>
	/// 体力个数
	/// </summary>
	public UILabel StrengthValue;

	void Start()
	{
		InvokeRepeating("UpdatePower", 0, 1);
	}

	/// <summary>
	/// 每秒按时间恢复体力，刷新体力个数和下一点的倒计时
	/// </summary>
	void UpdatePower()
	{
		IDictionary<string, object> dic = PlayerInfo.GetInstence().GetPowerAbout();
		int power = (int)dic["strengthValue"];
		StrengthValue.text = power.ToString();
		if (PowerFree.instance != null && PowerFree.instance.GetFreeNum > 0)
		{
			StrengthTime.text = PowerFree.instance.TimeLabel;
		}
		else
		{
			StrengthTime.text = power >= Power.MaxPower ? "体力已满" : GameHallAgain.TimeText((TimeSpan)dic["remainingTime"]);
		}
	}
}
