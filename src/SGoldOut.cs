/*
 * Marker placed half a grid spacing below its grid; its clear and turn handlers are all empty.
 */
using UnityEngine;

/// <summary>
/// 金豆出口：金豆落到这个格子就被收走（MatchGameManager.DoItemArrive）
/// </summary>
public class SGoldOut : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		SetOnGrid(fgrid, king, value, Vector3.down * MainGameManager.instance.MatchManager.GridPosDistancs / 2);
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
	}

	public override void OnEveryTurn()
	{
	}
}
