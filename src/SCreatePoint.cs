/*
 * Spawn point placed one grid spacing above its grid. It picks a colour for new pieces by weighted
 * random draw, using its own weights from JsonRefresh when any were set and the level's
 * ItemRandomProbability otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子生成点：格子空出时在这里落下新棋子
/// </summary>
public class SCreatePoint : BaseSpecialItem
{
	/// <summary>
	/// 本生成点的颜色权重，为空时用关卡的
	/// </summary>
	private Dictionary<eItemKind, int> m_dProbs = new Dictionary<eItemKind, int>();

	public override void Init(GameGrid fgrid, eSpecailItem king, int value)
	{
		mKind = eSpecailItem.createpoint;
		fatherGrid = fgrid;
		mValue = value;
		transform.localPosition = fgrid.transform.localPosition + Vector3.up * MainGameManager.instance.MatchManager.GridPosDistancs;
		gameObject.name = "create point";
	}

	public void InitProbsByJson(JsonRefresh js)
	{
		if (js == null)
		{
			return;
		}
		int[] props = { js.Prop_c1, js.Prop_c2, js.Prop_c3, js.Prop_c4, js.Prop_c5, js.Prop_c6 };
		for (int i = 0; i < props.Length; i++)
		{
			if (props[i] > 0)
			{
				// Colour slots 1 to 6 map to the six Prop_c fields in order, and zero or negative
				// weights are left out.
				m_dProbs[(eItemKind)(i + 1)] = props[i];
			}
		}
	}

	/// <summary>
	/// 按权重随机一种颜色
	/// </summary>
	public eItemKind GetRandomItem()
	{
		Dictionary<eItemKind, int> probs = m_dProbs.Count > 0 ? m_dProbs : MainGameManager.instance.MatchManager.ItemRandomProbability;
		int count = 0;
		foreach (int p in probs.Values)
		{
			count += p;
		}
		// Example: weights 2,3,5 give count 10; a roll of 4 passes the first (4-2=2) and lands in
		// the second.
		int res = Random.Range(0, count);
		foreach (KeyValuePair<eItemKind, int> p in probs)
		{
			if (res < p.Value)
			{
				return p.Key;
			}
			res -= p.Value;
		}
		// Reached when there is no weight to land in, for example an empty table.
		return eItemKind.kNone;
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
