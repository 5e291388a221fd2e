/*
 * Block centred on its grid. Indirect clears are forwarded to OnClear, so both call Hit, and a
 * true result calls SetGridFreeze with 0.2.
 */
using UnityEngine;

/// <summary>
/// 雪块：占着格子，旁边消除或被特效打到时化一层（mValue 层），化光算收集雪块，格子重新填充
/// </summary>
public class SSnow : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		SetOnGrid(fgrid, king, value, Vector3.zero);
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
		OnClear(level, edeskind);
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
		if (Hit(edeskind))
		{
			//等雪块销毁后格子再补棋子
			fatherGrid.SetGridFreeze(0.2f);
		}
	}

	public override void OnEveryTurn()
	{
	}
}
