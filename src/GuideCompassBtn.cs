/*
 * Holds a flag for the compass button, reached through Instance, which Awake sets.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 指南针按钮
/// </summary>
public class GuideCompassBtn : MonoBehaviour
{
	public static GuideCompassBtn Instance;

	public bool flag;

	void Awake()
	{
		Instance = this;
	}
}
