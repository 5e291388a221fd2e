using UnityEngine;
using ZendeLix;

using System.Collections.Generic;

/// <summary>
/// 新手引导
/// </summary>
public class GuideManager : Singleton<GuideManager>
{
	public delegate void OnGuideStart();
	public delegate void OnGuideFinish();

	public OnGuideStart GuideStart;
	public OnGuideFinish GuideFinish;

	/// <summary>
	/// 引导中可以操作的格子，没有引导时为空
	/// </summary>
	public List<Vector2> OperableCells;

	public void Init(int levelId, int openLevelId)
	{
		// TODO issue 5
	}

	public void OperationCallback(int step)
	{
		// TODO issue 5
	}

	public void NextGuide()
	{
		// TODO issue 5
	}
}
