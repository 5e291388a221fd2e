using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的体力倒计时
/// </summary>
public class GameHallAgain : MonoBehaviour
{
	public static GameObject BuySuitUIObj; // TODO issue 10

	/// <summary>
	/// 游戏场景中体力恢复的倒计时文字
	/// </summary>
	public static string GameScencePower = ""; // TODO issue 8
}
