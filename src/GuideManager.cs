/*
 * Runs a level's tutorial one step at a time. Init starts it only on the newest open level when
 * that level lists guide IDs. Each step's operable cells are parsed from table 181. NextGuide
 * advances only after OperationCallback has marked a move, following GuideNextStep until it is 0
 * or unknown, and then fires GuideFinish.
 */
using UnityEngine;
using ZendeLix;

using System.Collections.Generic;

/// <summary>
/// 新手引导
/// </summary>
public class GuideManager : Singleton<GuideManager>
{
	/// <summary>
	/// 引导表（ModelGuide）
	/// </summary>
	private const int TAB_GUIDE = 181;

	public delegate void OnGuideStart();
	public delegate void OnGuideFinish();

	public OnGuideStart GuideStart;
	public OnGuideFinish GuideFinish;

	/// <summary>
	/// 引导中可以操作的格子，没有引导时为空
	/// </summary>
	public List<Vector2> OperableCells;

	/// <summary>
	/// 当前引导步骤
	/// </summary>
	private ModelGuide m_mCurGuide;

	/// <summary>
	/// 这一步是否已经操作过（用了一步）
	/// </summary>
	private bool m_bOperated;

	/// <summary>
	/// 第一次玩到最新开启的关卡，关卡有引导时开始引导
	/// </summary>
	public void Init(int levelId, int openLevelId)
	{
		m_mCurGuide = null;
		OperableCells = null;
		ModelLevelInfo level = DataManager.Instance.GetModel<ModelLevelInfo>((int)tableID.TAB_LEVEL, levelId);
		// If any condition fails, the method returns with no guide and without calling GuideStart.
		// level must be non-null here because it is dereferenced.
		if (levelId != openLevelId || level.GuideID == null || level.GuideID.Length == 0)
		{
			return;
		}
		if (GuideStart != null)
		{
			GuideStart();
		}
		ShowGuide(level.GuideID[0]);
	}

	/// <summary>
	/// 步数变化：引导的这一步操作过了
	/// </summary>
	public void OperationCallback(int step)
	{
		// A move only counts while a guide step is active; the step number is ignored.
		m_bOperated = m_mCurGuide != null;
	}

	/// <summary>
	/// 操作完成（棋盘静止）后进入下一步，没有下一步时引导结束
	/// </summary>
	public void NextGuide()
	{
		if (!m_bOperated)
		{
			return;
		}
		m_bOperated = false;
		ShowGuide(m_mCurGuide.GuideNextStep);
	}

	/// <summary>
	/// 显示一步引导：被引导的格子（"行_列"，多个用;隔开）才能操作
	/// </summary>
	private void ShowGuide(int guideId)
	{
		m_mCurGuide = guideId == 0 ? null : DataManager.Instance.GetModel<ModelGuide>(TAB_GUIDE, guideId);
		if (m_mCurGuide == null)
		{
			OperableCells = null;
			if (GuideFinish != null)
			{
				GuideFinish();
			}
			return;
		}
		OperableCells = new List<Vector2>();
		foreach (string cell in m_mCurGuide.GuideModel.Split(';'))
		{
			string[] rc = cell.Split('_');
			// Each entry is "row_col", so "3_5" becomes Vector2(3, 5). An entry without an
			// underscore or with non-numeric text makes this line throw.
			OperableCells.Add(new Vector2(int.Parse(rc[0]), int.Parse(rc[1])));
		}
		if (m_mCurGuide.Sound != 0)
		{
			Singleton<PlaySoundManager>.Instance.PlaySound(m_mCurGuide.Sound, 8);
		}
	}
}
