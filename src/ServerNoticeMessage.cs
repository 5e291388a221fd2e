using UnityEngine;

/// <summary>
/// 公告
/// </summary>
public class ServerNoticeMessage : BaseServerMessage
{
	/// <summary>
	/// Only logs the response's command ID and reads nothing else.
	/// </summary>
	public override void Parse(TalviNia.ServerResponse response)
	{
		Debug.Log("deal with server response : " + response.cmdid);
	}
}
