using UnityEngine;
using ZendeLix;

/// <summary>
/// 活动页管理
/// </summary>
public class ActivitiesManager : MonoBehaviour
{
	public static ActivitiesManager Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// 找到或创建这个活动的页面
	/// </summary>
	public Activities CreateActivity(string cmdid)
	{
		return null; // TODO issue 11
	}
}
