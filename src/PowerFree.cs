/*
 * Tracks a free-power window whose end time, in server milliseconds, is stored in PlayerPrefs
 * under FREE_END. GetFreeNum turns it into remaining seconds and TimeLabel formats them, while
 * Finshi only sends the REQUEST_POWERFREE message.
 */
using System;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 免费体力（服务器给的一段时间）
/// </summary>
public class PowerFree : MonoBehaviour
{
	public static PowerFree instance;

	/// <summary>
	/// 免费体力结束的时间（毫秒，服务器时间）的存档键
	/// </summary>
	public const string FREE_END = "PowerFreeEnd";

	/// <summary>
	/// 剩余的免费时间（秒）
	/// </summary>
	public int GetFreeNum
	{
		get
		{
			long left = long.Parse(PlayerPrefs.GetString(FREE_END, "0")) - (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
			// Rounds up to whole seconds, so 1500 ms left gives 2; a missing key reads as 0 and
			// gives 0.
			return left <= 0 ? 0 : (int)((left + 999) / 1000);
		}
	}

	/// <summary>
	/// 剩余时间的显示
	/// </summary>
	public string TimeLabel
	{
		get
		{
			return TimeSpan.FromSeconds(GetFreeNum).ToString();
		}
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// 新手引导完成：向服务器要时间，免费体力从服务器时间开始（1027 到 PowerManager）
	/// </summary>
	public void Finshi()
	{
		NorberoHTTPMsgManager client = TcpMsgManager.Instance.gameclient;
		client.SendMessage(client.CreateClientMessage(NetMsgDefine.REQUEST_POWERFREE, client.UserID), null, null, false);
	}
}
