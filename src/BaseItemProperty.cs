/*
 * Hangs a special property on a game item as its child, one unit back on z. For the monster kind
 * the property counts down hits, and at zero it removes itself and clears the item's reference.
 * Other kinds ignore clears.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子上的特殊属性（魔法球、怪物、金币），跟着棋子走
/// </summary>
public class BaseItemProperty : MonoBehaviour
{
	public eItemproperty mKind;

	private GameItem m_Item;
	/// <summary>
	/// 怪物剩余的血（被打几次才消失）
	/// </summary>
	private int m_iValue;

	public void Init(GameItem item, eItemproperty kind, int value)
	{
		m_Item = item;
		mKind = kind;
		m_iValue = value;
		transform.parent = item.transform;
		transform.localPosition = Vector3.back;
		gameObject.name = kind.ToString();
	}

	/// <summary>
	/// 棋子被直接消除：怪物挡下这次消除并掉血，血光后怪物消失、棋子恢复普通
	/// </summary>
	public void OnClear(int value)
	{
		if (mKind != eItemproperty.monster)
		{
			return;
		}
		// A monster with 3 that is cleared for 1 each time goes on the third clear; one clear of 5
		// removes it at once.
		m_iValue -= value;
		if (m_iValue <= 0)
		{
			// The item's reference is dropped first, so it never points at a destroyed property.
			m_Item.mSpecialProp = null;
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// 旁边消除时：怪物同样掉血
	/// </summary>
	public void OnIndirictClear(int value)
	{
		OnClear(value);
	}

	/// <summary>
	/// 每回合：这三种属性没有回合动作
	/// </summary>
	public void OnEveryTurn()
	{
	}
}
