using UnityEngine;
using ZendeLix;

/// <summary>
/// 成就界面
/// </summary>
public class AchieveControl : MonoBehaviour
{
	/// <summary>
	/// 关闭成就界面（本控件挂在界面的子物体上）
	/// </summary>
	public void ClosePanel()
	{
		Destroy(transform.parent.gameObject);
	}
}
