using UnityEngine;
using ZendeLix;

/// <summary>
/// 失败界面
/// </summary>
public class Fail : MonoBehaviour
{
	/// <summary>
	/// 是否点了再来一次
	/// </summary>
	public static bool IsDownAgain = false;

	/// <summary>
	/// 失败的关卡（从0开始）
	/// </summary>
	public static int LevelLag = 0;
	// TODO issue 7
}
