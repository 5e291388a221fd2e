/*
 * Edge marker offset half a grid spacing toward the side named by its kind.
 */
using UnityEngine;

/// <summary>
/// 绳子：拦在格子的一条边上（rope_top/down/left/right），不能隔着它交换和掉落，不会被消除
/// </summary>
public class SRope : BaseSpecialItem
{
	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		float half = MainGameManager.instance.MatchManager.GridPosDistancs / 2;
		// rope_top goes up, rope_down down and rope_left left, and any other kind falls through to
		// the right edge.
		Vector3 edge = king == eSpecailItem.rope_top ? Vector3.up : king == eSpecailItem.rope_down ? Vector3.down : king == eSpecailItem.rope_left ? Vector3.left : Vector3.right;
		SetOnGrid(fgrid, king, value, edge * half);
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
