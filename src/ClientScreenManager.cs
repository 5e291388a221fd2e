using UnityEngine;
using ZendeLix;

/// <summary>
/// 屏幕尺寸换算
/// </summary>
public class ClientScreenManager : Singleton<ClientScreenManager>
{
	/// <summary>
	/// 界面的设计高度
	/// </summary>
	private const float UI_HEIGHT = 1280f;

	/// <summary>
	/// 屏幕像素换成界面坐标
	/// </summary>
	public float LocalSize(float screenSize)
	{
		return screenSize * UI_HEIGHT / Screen.height;
	}
}
