using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的体力图标和倒计时
/// </summary>
public class StrengIcon : MonoBehaviour
{
	/// <summary>
	/// 倒计时文字（UIGameHallInterface 倒计时，免费体力时显示剩余的免费时间）
	/// </summary>
	public UILabel StrengthTime;

	void LateUpdate()
	{
		if (PowerFree.instance.GetFreeNum > 0)
		{
			StrengthTime.text = PowerFree.instance.TimeLabel;
		}
	}
}
