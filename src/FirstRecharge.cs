using UnityEngine;
using ZendeLix;

/// <summary>
/// 首充活动
/// </summary>
public class FirstRecharge : MonoBehaviour
{
	public static int FRFetchCount = 0;
	public static bool HasFirstRecharge = false;
	// TODO issue 11
}
