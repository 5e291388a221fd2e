/*
 * Builds a gambling request for the current user on the shared game client and sends it, passing
 * the same network-tip callback that activity requests use.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 抽奖
/// </summary>
public class GamblingManager : Singleton<GamblingManager>
{
	/// <summary>
	/// 向服务器要抽奖信息（0017），返回后打开或刷新转盘；open 时等待中显示转圈
	/// </summary>
	public void SendMessage(bool open)
	{
		NorberoHTTPMsgManager client = TcpMsgManager.Instance.gameclient;
		TalviNia.PlayerRequest request = client.CreateClientMessage(NetMsgDefine.REQUEST_GAMBLING_MSG, client.UserID);
		client.SendMessage(request, null, delegate()
		{
			GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
		}, open);
	}
}
