using UnityEngine;
using ZendeLix;

/// <summary>
/// 屏幕尺寸换算
/// </summary>
public class ClientScreenManager : Singleton<ClientScreenManager>
{
	public float LocalSize(float screenSize)
	{
		return screenSize; // TODO issue 6
	}
}
