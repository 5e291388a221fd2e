using UnityEngine;
using ZendeLix;

/// <summary>
/// 大厅的体力图标和倒计时
/// </summary>
public class StrengIcon : MonoBehaviour
{
	public UILabel StrengthTime;
	// TODO issue 8
}
