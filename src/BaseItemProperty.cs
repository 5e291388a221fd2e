using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子上的特殊属性（魔法球、怪物、金币）
/// </summary>
public class BaseItemProperty : MonoBehaviour
{
	public eItemproperty mKind;

	public void Init(GameItem item, eItemproperty kind, int value)
	{
		// TODO issue 4
	}

	public void OnClear(int value)
	{
		// TODO issue 4
	}

	public void OnIndirictClear(int value)
	{
		// TODO issue 4
	}

	public void OnEveryTurn()
	{
		// TODO issue 4
	}
}
