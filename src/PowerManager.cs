using UnityEngine;
using ZendeLix;

/// <summary>
/// 免费体力：服务器时间（1027）
/// </summary>
public class PowerManager : MonoBehaviour
{
	public static PowerManager instance;

	void Awake()
	{
		instance = this;
	}

	public void OnSuccess(long serverTime)
	{
		// TODO issue 8
	}
}
