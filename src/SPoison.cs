using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 毒图块
/// </summary>
public class SPoison : BaseSpecialItem
{
	/// <summary>
	/// 本回合是否消除过毒
	/// </summary>
	public static bool BestroyPosionThisRound = false;

	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		// TODO issue 4
	}

	public override void OnIndirictClear(int level, eItemDesKind edeskind)
	{
		// TODO issue 4
	}

	public override void OnClear(int level, eItemDesKind edeskind)
	{
		// TODO issue 4
	}

	public override void OnEveryTurn()
	{
	}
}
