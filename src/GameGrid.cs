using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋盘上的一个格子（baseGrid 预设）
/// </summary>
public class GameGrid : MonoBehaviour
{
	public int mPosx;
	public int mPosy;
	public GameItem mItem;
	public eGameGridKind mGridKind;
	public eGameGridStatus mGridStatus;
	public bool mItemArrive = true;
	public Dictionary<eSpecailItem, BaseSpecialItem> m_dSpecialItems = new Dictionary<eSpecailItem, BaseSpecialItem>();
	public GameObject GridEffect;

	public void Init(int row, int col, eGameGridKind kind)
	{
		// TODO issue 4
	}

	public bool haveSpecial(eSpecailItem kind)
	{
		BaseSpecialItem item;
		return m_dSpecialItems.TryGetValue(kind, out item) && item != null;
	}

	public bool HaveObstancle()
	{
		return false; // TODO issue 4
	}

	public bool CanSetItem()
	{
		return false; // TODO issue 4
	}

	public GameItem CreatOneItemImmid(GameObject prefab, eItemKind kind)
	{
		return null; // TODO issue 4
	}

	public GameItem CreatOneItem(GameObject prefab, eItemKind kind)
	{
		return null; // TODO issue 4
	}

	public void SetGridStatus(eGameGridStatus status)
	{
		mGridStatus = status;
	}

	public void SetItemArrive(bool arrive)
	{
		mItemArrive = arrive;
	}

	public void SetGridFreeze(float time)
	{
		// TODO issue 4
	}

	public void SetChooseEffect(bool show)
	{
		// TODO issue 4
	}
}
