using UnityEngine;
using ZendeLix;

/// <summary>
/// 成就界面
/// </summary>
public class AchieveControl : MonoBehaviour
{
	public void ClosePanel()
	{
		// TODO issue 12
	}
}
