/*
 * A board cell that holds its row and column, kind, status and current item. It creates items
 * either in place or falling from one cell spacing above, and it times freezes. It passes taps and
 * drags to the match manager. Items are made as siblings of the cell under the board's parent, one
 * unit back on z. m_aGrids is read as [row][column], and row minus one is the cell below.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋盘上的一个格子（baseGrid 预设），也是棋盘接收点击和拖动的地方
/// </summary>
public class GameGrid : MonoBehaviour
{
	public int mPosx;
	public int mPosy;
	public GameItem mItem;
	public eGameGridKind mGridKind;
	public eGameGridStatus mGridStatus;
	/// <summary>
	/// False while a newly dropped item is still falling into this cell.
	/// </summary>
	public bool mItemArrive = true;
	public Dictionary<eSpecailItem, BaseSpecialItem> m_dSpecialItems = new Dictionary<eSpecailItem, BaseSpecialItem>();
	public GameObject GridEffect;

	private float m_fFreezeTime;
	private bool m_bDragged;

	public void Init(int row, int col, eGameGridKind kind)
	{
		mPosx = row;
		mPosy = col;
		mGridKind = kind;
		mGridStatus = eGameGridStatus.normal;
		mItemArrive = true;
		gameObject.name = row + "_" + col;
	}

	public bool haveSpecial(eSpecailItem kind)
	{
		BaseSpecialItem item;
		// A key that is present but holds null counts as absent.
		return m_dSpecialItems.TryGetValue(kind, out item) && item != null;
	}

	/// <summary>
	/// 雪块、毒占着格子，藤蔓缠住棋子：都不能掉落和填充
	/// </summary>
	public bool HaveObstancle()
	{
		return haveSpecial(eSpecailItem.snowBlock) || haveSpecial(eSpecailItem.poison) || haveSpecial(eSpecailItem.cirrus);
	}

	/// <summary>
	/// 格子能否放棋子（不管上面现在有没有棋子）
	/// </summary>
	public bool CanSetItem()
	{
		// This checks only the cell's kind and obstacles; an item already on the cell does not
		// matter.
		return mGridKind == eGameGridKind.canuse && !HaveObstancle();
	}

	/// <summary>
	/// 立即在格子上生成棋子（替换原有的）
	/// </summary>
	public GameItem CreatOneItemImmid(GameObject prefab, eItemKind kind)
	{
		if (mItem != null)
		{
			// The old item is destroyed so the cell keeps a single item.
			Destroy(mItem.gameObject);
		}
		mItem = NewItem(prefab, kind, transform.localPosition + Vector3.back);
		mItemArrive = true;
		return mItem;
	}

	/// <summary>
	/// 从上方落入一个新棋子
	/// </summary>
	public GameItem CreatOneItem(GameObject prefab, eItemKind kind)
	{
		// The item starts one grid spacing above the cell and is marked waiting and not arrived.
		mItem = NewItem(prefab, kind, transform.localPosition + Vector3.up * MainGameManager.instance.MatchManager.GridPosDistancs + Vector3.back);
		SetGridStatus(eGameGridStatus.waiting);
		SetItemArrive(false);
		// The move has no completion callback, so nothing here marks the item as arrived when the
		// fall ends.
		mItem.MoveCtl.DoMove(Vector3.zero, transform.localPosition + Vector3.back, 0.8f, MoveFunction.fixSpeed, null);
		return mItem;
	}

	GameItem NewItem(GameObject prefab, eItemKind kind, Vector3 localPos)
	{
		GameObject go = (GameObject)Instantiate(prefab);
		// Parenting under the board keeps item and cell local positions in the same space.
		go.transform.parent = transform.parent;
		go.transform.localPosition = localPos;
		go.transform.localScale = Vector3.one;
		GameItem gi = go.GetComponent<GameItem>();
		gi.Init(kind, this);
		return gi;
	}

	public void SetGridStatus(eGameGridStatus status)
	{
		mGridStatus = status;
	}

	public void SetItemArrive(bool arrive)
	{
		mItemArrive = arrive;
	}

	/// <summary>
	/// 冻结格子，time 秒后进入 ready 重新计算
	/// </summary>
	public void SetGridFreeze(float time)
	{
		mGridStatus = eGameGridStatus.freeze;
		m_fFreezeTime = time;
	}

	public void SetChooseEffect(bool show)
	{
		if (mItem != null)
		{
			mItem.transform.localScale = show ? Vector3.one * 1.2f : Vector3.one;
		}
	}

	void Update()
	{
		if (mGridStatus == eGameGridStatus.freeze)
		{
			// Time counts down only while the status stays freeze; any other status stops the
			// countdown.
			m_fFreezeTime -= Time.deltaTime;
			if (m_fFreezeTime <= 0)
			{
				//冻结结束时下方是空格子：棋子像落地的棋子一样继续掉落
				SetGridStatus(mItem != null && EmptyBelow() ? eGameGridStatus.waiting : eGameGridStatus.ready);
			}
		}
	}

	bool EmptyBelow()
	{
		// The bottom row has no cell below it.
		if (mPosx == 0)
		{
			return false;
		}
		GameGrid below = MainGameManager.instance.MatchManager.m_aGrids[mPosx - 1][mPosy];
		// The cell below counts as empty only if it could take an item and has none.
		return below.CanSetItem() && below.mItem == null;
	}

	/// <summary>
	/// NGUI：点击选中棋子（道具可选空格子）
	/// </summary>
	void OnClick()
	{
		if (mItem != null)
		{
			// A tap on an item selects it; a tap on an empty cell goes to OnChooseGrid, which
			// props can use.
			MainGameManager.instance.MatchManager.ChooseItem(mPosx, mPosy);
		}
		else
		{
			MainGameManager.instance.MatchManager.OnChooseGrid(mPosx, mPosy);
		}
	}

	void OnPress(bool pressed)
	{
		if (pressed)
		{
			// Reset on each press, so every new press can swap once.
			m_bDragged = false;
		}
	}

	/// <summary>
	/// NGUI：拖向相邻格子，一次按下只交换一次
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		// A drag shorter than 10 units is ignored.
		if (m_bDragged || delta.magnitude < 10)
		{
			return;
		}
		m_bDragged = true;
		// The larger axis wins. A delta of (15, -4) swaps with the next column; (3, -20) swaps
		// with the row below.
		if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
		{
			MainGameManager.instance.MatchManager.DragItem(mPosx, mPosy, 0, delta.x > 0 ? 1 : -1);
		}
		else
		{
			MainGameManager.instance.MatchManager.DragItem(mPosx, mPosy, delta.y > 0 ? 1 : -1, 0);
		}
	}
}
