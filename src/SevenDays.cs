using UnityEngine;
using ZendeLix;

/// <summary>
/// 七日活动
/// </summary>
public class SevenDays : MonoBehaviour
{
	public static int SDFetchCount = 0;
	// TODO issue 11
}
