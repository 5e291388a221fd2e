/*
 * Spins a prize wheel to a result chosen by the server. Init stores the lottery info, and StartRun
 * animates the wheel in a coroutine that calls Callback when it stops. GetReward later credits the
 * prize for the same lotteryResult slot.
 */
using System.Collections;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 抽奖转盘（Prefabs/Gambling/Panel）
/// </summary>
public class RunControl : MonoBehaviour
{
	public delegate void OnCallback();

	public static RunControl Instance;

	/// <summary>
	/// 转盘停下后调用（通知服务器抽奖结束）
	/// </summary>
	public OnCallback Callback;

	/// <summary>
	/// 转动的盘面，八格
	/// </summary>
	public Transform wheel;

	/// <summary>
	/// 八格的奖品ID和数量
	/// </summary>
	public int[] prizeIds;
	public int[] prizeCounts;

	/// <summary>
	/// 已抽奖次数
	/// </summary>
	public UILabel timeLabel;

	/// <summary>
	/// 得到的奖品
	/// </summary>
	public UILabel rewardLabel;

	private TalviNia.GameLotteryInfo m_info;
	/// <summary>
	/// Set by StartRun and cleared only by Init, so each Init allows one spin.
	/// </summary>
	private bool m_bRunning;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 服务器的抽奖信息（结果由服务器选定）
	/// </summary>
	public void Init(TalviNia.GameLotteryInfo info)
	{
		m_info = info;
		m_bRunning = false;
		timeLabel.text = info.lotteryTime.ToString();
	}

	/// <summary>
	/// 开始按钮：转三圈后停在服务器选定的格子
	/// </summary>
	public void StartRun()
	{
		if (m_bRunning || m_info == null)
		{
			return;
		}
		m_bRunning = true;
		rewardLabel.text = string.Empty;
		// Three full turns plus 45 degrees per slot; result 2 gives 1080 + 90 = 1170 degrees over
		// 3 seconds.
		StartCoroutine(Run(3f, 360f * 3 + m_info.lotteryResult * 45f));
	}

	private IEnumerator Run(float time, float angle)
	{
		for (float t = 0; t < time; t += Time.deltaTime)
		{
			// The sine easing starts fast and slows to zero speed at t = time.
			wheel.localRotation = Quaternion.Euler(0, 0, -angle * Mathf.Sin(t / time * Mathf.PI / 2));
			yield return null;
		}
		// Snaps to the exact slot, because the loop ends on a frame short of the full angle. For
		// result 2, -90 equals -1170 modulo 360.
		wheel.localRotation = Quaternion.Euler(0, 0, -m_info.lotteryResult * 45f);
		Callback();
	}

	/// <summary>
	/// 服务器确认后发奖
	/// </summary>
	public void GetReward()
	{
		int id = prizeIds[m_info.lotteryResult];
		int count = prizeCounts[m_info.lotteryResult];
		Singleton<PlayerPropMgr>.Instance.AddPropItem(id, count, PlayerPropMgr.EPropType.GAME);
		Singleton<OperationClient>.Instance.UpdatePlayerItemInfo("lottery", id, count);
		rewardLabel.text = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, id).Name + " x " + count;
		GameHallSceneCtrl.Instance.RefreshUIMoney();
	}
}
