using UnityEngine;
using ZendeLix;

/// <summary>
/// 抽奖转盘（Prefabs/Gambling/Panel）
/// </summary>
public class RunControl : MonoBehaviour
{
	public delegate void OnCallback();

	public static RunControl Instance;

	public OnCallback Callback;

	void Awake()
	{
		Instance = this;
	}

	public void Init(TalviNia.GameLotteryInfo info)
	{
		// TODO issue 11
	}

	public void GetReward()
	{
		// TODO issue 11
	}
}
