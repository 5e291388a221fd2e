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

	/// <summary>
	/// 关数
	/// </summary>
	public UILabel level_Script;

	void OnEnable()
	{
		level_Script.text = PlayerInfo.GetInstence().CurLevelInfo.LevelID.ToString();
	}

	/// <summary>
	/// 再来一次：回大厅，重新打开本关的关卡界面
	/// </summary>
	public void Again_btn_OnClick()
	{
		IsDownAgain = true;
		LevelLag = PlayerInfo.GetInstence().CurLevelInfo.LevelID - 1;
		Close_btn_OnClick();
	}

	/// <summary>
	/// 关闭：回大厅
	/// </summary>
	public void Close_btn_OnClick()
	{
		ScreenManager.Instance.ChangeScreen(this, "GAMEHALL", "LOADING");
	}
}
