/*
 * On first singleton access, builds a scene-surviving GameObject holding a NorberoHTTPMsgManager
 * and keeps that component in gameclient.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 网络管理：持有与游戏服务器通讯的 gameclient（切换场景时保留）
/// </summary>
public class TcpMsgManager : Singleton<TcpMsgManager>
{
	public NorberoHTTPMsgManager gameclient;

	private TcpMsgManager()
	{
		GameObject go = new GameObject("NorberoHTTPMsgManager");
		Object.DontDestroyOnLoad(go);
		gameclient = go.AddComponent<NorberoHTTPMsgManager>();
	}
}
