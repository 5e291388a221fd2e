using UnityEngine;
using ZendeLix;

/// <summary>
/// 关卡开始前的临时道具
/// </summary>
public class TempPropManager
{
	/// <summary>
	/// 进入关卡前的银币（玩家现有的银币）
	/// </summary>
	public static int Money
	{
		get
		{
			return Singleton<PlayerPropMgr>.Instance.Silver;
		}
	}
}
