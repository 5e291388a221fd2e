/*
 * Layer pushed behind its grid by OffSetZ + 1 along z. A direct clear calls Hit, and indirect
 * clears leave it untouched.
 */
using UnityEngine;

/// <summary>
/// 冰块：压在棋子下面，上面的棋子被消除时碎一层（mValue 层），碎光算收集冰块
/// </summary>
public class SIce : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		SetOnGrid(fgrid, king, value, Vector3.forward * (OffSetZ + 1));
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
		Hit(edeskind);
	}

	public override void OnEveryTurn()
	{
	}
}
