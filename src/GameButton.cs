using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅按钮
/// </summary>
public class GameButton : MonoBehaviour
{
	/// <summary>
	/// 是否是从游戏中进入下一关
	/// </summary>
	public static bool IsNextGame = false;
}
