/*
 * Holds the fields for a same-kind check: a count, a kind, and a list of grid cells with their
 * states.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 进行同类型检测的数据结构
/// </summary>
public class MatchData  {

	public int mPointCount;
	public eItemKind mTargetKind;
	/// <summary>
	/// Not initialized here, so it stays null until a caller assigns a list.
	/// </summary>
	public List<TargetInfo> mTargets;
	
}

public class TargetInfo
{
	public int row, col;
	public eItemState state;
}
