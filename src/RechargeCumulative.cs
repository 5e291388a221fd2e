using UnityEngine;
using ZendeLix;

/// <summary>
/// 累计充值活动
/// </summary>
public class RechargeCumulative : MonoBehaviour
{
	public static int RCFetchCount = 0;
	// TODO issue 11
}
