/*
 * Vine overlay centred on its grid. When a direct clear makes Hit return true, it removes itself
 * from the grid's special-item table; indirect clears do nothing.
 */
using UnityEngine;

/// <summary>
/// 藤蔓：缠住格子上的棋子（不能交换、掉落），棋子被消除时先断藤蔓，棋子留下
/// </summary>
public class SCirrus : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		SetOnGrid(fgrid, king, value, Vector3.zero);
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
		if (Hit(edeskind))
		{
			fatherGrid.m_dSpecialItems.Remove(eSpecailItem.cirrus);
		}
	}

	public override void OnEveryTurn()
	{
	}
}
