/*
 * Tile that destroys any piece already on its grid when placed. Direct and indirect clears both
 * call Hit, and a true result sets the static per-round flag and calls SetGridFreeze with 0.2.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 毒图块：吞掉格子上的棋子占住格子；旁边消除时被清掉，没清掉毒的回合毒会蔓延（DoPoisonMove）
/// </summary>
public class SPoison : BaseSpecialItem
{
	/// <summary>
	/// 本回合是否消除过毒
	/// </summary>
	public static bool BestroyPosionThisRound = false;

	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		SetOnGrid(fgrid, king, value, Vector3.zero);
		if (fgrid.mItem != null)
		{
			Destroy(fgrid.mItem.gameObject);
			fgrid.mItem = null;
		}
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
		OnClear(level, edeskind);
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
		if (Hit(edeskind))
		{
			BestroyPosionThisRound = true;
			fatherGrid.SetGridFreeze(0.2f);
		}
	}

	public override void OnEveryTurn()
	{
	}
}
