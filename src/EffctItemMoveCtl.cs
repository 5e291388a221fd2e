/*
 * Moves an effect object in world space, frame by frame, from where it stands toward a target.
 * ItemMoveCtl supplies the duration and the position and scale at each fraction of the way. The
 * completion callback is called once, when the move ends.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 特效棋子移动控制（世界坐标，自己每帧移动）
/// </summary>
public class EffctItemMoveCtl : MonoBehaviour
{
	public delegate void MoveOk();

	private Vector3 m_vFrom;
	private Vector3 m_vTo;
	private float m_fTime;
	private float m_fCur;
	private MoveFunction m_Fun;
	private MoveOk m_Ok;
	private bool m_bMoving;

	public void DoMove(Vector3 from, Vector3 to, float time, MoveFunction fun, MoveOk ok)
	{
		// The start point is the object's current world position.
		m_vFrom = transform.position;
		// For justDelay the target equals the start, so only time passes before the callback.
		m_vTo = fun == MoveFunction.justDelay ? m_vFrom : to;
		m_fTime = ItemMoveCtl.Duration(fun, m_vFrom, m_vTo, time);
		m_fCur = 0;
		m_Fun = fun;
		m_Ok = ok;
		m_bMoving = true;
	}

	void Update()
	{
		if (!m_bMoving)
		{
			return;
		}
		m_fCur += Time.deltaTime;
		// A zero duration jumps straight to the end on the first frame instead of dividing by
		// zero.
		float k = m_fTime > 0 ? Mathf.Clamp01(m_fCur / m_fTime) : 1;
		float scale;
		transform.position = ItemMoveCtl.Place(m_Fun, m_vFrom, m_vTo, k, out scale);
		transform.localScale = Vector3.one * scale;
		if (k < 1)
		{
			return;
		}
		// The flag is cleared before the callback, so the callback can start a new DoMove.
		m_bMoving = false;
		if (m_Ok != null)
		{
			m_Ok();
		}
	}
}
