using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子生成点
/// </summary>
public class SCreatePoint : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		// TODO issue 4
	}

	public void InitProbsByJson(JsonRefresh js)
	{
		// TODO issue 4
	}

	public eItemKind GetRandomItem()
	{
		return eItemKind.kNone; // TODO issue 4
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
