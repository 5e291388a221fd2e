/*
 * Returns the object's component of type T, adding one first if it has none.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 取界面上的动画工具
/// </summary>
public class TweenToolManager
{
	public static T Get<T>(GameObject go) where T : Component
	{
		T tool = go.GetComponent<T>();
		return tool != null ? tool : go.AddComponent<T>();
	}
}
