/*
 * Moves one board piece from its current local position toward a target over a duration. An
 * external per-frame UpdateMove call drives it, not Unity's Update. DoMove stores the path,
 * UpdateMove turns elapsed time into progress k from 0 to 1 and applies Place, and on arrival it
 * marks the grid cell and fires the callback once. Init must run first so m_Item is set.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子移动控制（baseItem 预设），由 MainGridLogic 每帧驱动
/// </summary>
public class ItemMoveCtl : MonoBehaviour
{
	public delegate void MoveOk(GameItem item);

	public bool moving;

	private GameItem m_Item;
	private Vector3 m_vFrom;
	private Vector3 m_vTo;
	private float m_fTime;
	private float m_fCur;
	private MoveFunction m_Fun;
	private MoveOk m_Ok;

	public void Init()
	{
		m_Item = GetComponent<GameItem>();
		moving = false;
		m_Ok = null;
	}

	/// <summary>
	/// 从当前位置移到 to（本地坐标），time 为时长（fixSpeed 时为每格的时间系数），到达后通知格子并回调
	/// </summary>
	public void DoMove(Vector3 from, Vector3 to, float time, MoveFunction fun, MoveOk ok)
	{
		m_vFrom = transform.localPosition;
		// With justDelay the target equals the start, so the piece only waits out the time.
		m_vTo = fun == MoveFunction.justDelay ? m_vFrom : to;
		m_fTime = Duration(fun, m_vFrom, m_vTo, time);
		m_fCur = 0;
		m_Fun = fun;
		m_Ok = ok;
		moving = true;
	}

	public void UpdateMove()
	{
		if (!moving)
		{
			return;
		}
		m_fCur += Time.deltaTime;
		// A duration of zero or less gives k = 1 at once, so the move ends on the first update.
		// For example, 0.3 s into a 0.6 s move, k is 0.5.
		float k = m_fTime > 0 ? Mathf.Clamp01(m_fCur / m_fTime) : 1;
		float scale;
		transform.localPosition = Place(m_Fun, m_vFrom, m_vTo, k, out scale);
		transform.localScale = Vector3.one * scale;
		if (k < 1)
		{
			return;
		}
		moving = false;
		m_Item.mGrid.SetItemArrive(true);
		// The callback is cleared before it runs, so a new DoMove started inside it keeps its own
		// callback.
		MoveOk ok = m_Ok;
		m_Ok = null;
		if (ok != null)
		{
			ok(m_Item);
		}
	}

	public void SetPosImmid(Vector3 pos)
	{
		moving = false;
		transform.localPosition = pos;
		transform.localScale = Vector3.one;
	}

	/// <summary>
	/// 移动时长：fixSpeed 按距离（每格 0.2*time 秒），其余就是 time
	/// </summary>
	internal static float Duration(MoveFunction fun, Vector3 from, Vector3 to, float time)
	{
		if (fun == MoveFunction.fixSpeed)
		{
			// For example, a distance of two grid spacings with time 1 gives 2 * 0.2 * 1 = 0.4
			// seconds.
			return (to - from).magnitude / MainGameManager.instance.MatchManager.GridPosDistancs * 0.2f * time;
		}
		return time;
	}

	/// <summary>
	/// 第 k（0~1）时刻的位置和缩放
	/// </summary>
	internal static Vector3 Place(MoveFunction fun, Vector3 from, Vector3 to, float k, out float scale)
	{
		scale = 1;
		switch (fun)
		{
			case MoveFunction.justDelay:
				return from;
			case MoveFunction.pieAndScale:
				//边飞边缩小（被吸走）
				scale = 1 - k * 0.8f;
				// Squaring k makes the move start slow. At k = 0.5 the piece is a quarter of the
				// way along, at scale 0.6.
				return Vector3.Lerp(from, to, k * k);
			case MoveFunction.pirMove:
				//弧线飞到新位置
				return Vector3.Lerp(from, to, k) + Vector3.back * Mathf.Sin(k * Mathf.PI) * 100;
			case MoveFunction.teleMove:
				//前半缩小消失，后半在目标处长出
				scale = Mathf.Abs(1 - 2 * k);
				return k < 0.5f ? from : to;
			default:
				return Vector3.Lerp(from, to, k);
		}
	}
}
