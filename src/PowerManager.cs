/*
 * Turns a server timestamp into the free-power end time that PowerFree reads.
 */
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

	/// <summary>
	/// 从服务器时间起给 ModelPowerFree 的免费体力时间（分钟）
	/// </summary>
	public void OnSuccess(long serverTime)
	{
		ModelPowerFree free = Singleton<DataManager>.Instance.GetModel<ModelPowerFree>(180, 1);
		// End is the server milliseconds plus the model's minutes times 60000; for example, Time
		// 30 adds 1,800,000 ms.
		PlayerPrefs.SetString(PowerFree.FREE_END, (serverTime + free.Time * 60000L).ToString());
		Debug.Log("free power until " + PlayerPrefs.GetString(PowerFree.FREE_END));
	}
}
