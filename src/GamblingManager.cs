using UnityEngine;
using ZendeLix;

/// <summary>
/// 抽奖
/// </summary>
public class GamblingManager : Singleton<GamblingManager>
{
	public void SendMessage(bool open)
	{
		// TODO issue 11
	}
}
