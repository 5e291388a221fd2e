using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 棋子移动控制（baseItem 预设）
/// </summary>
public class ItemMoveCtl : MonoBehaviour
{
	public delegate void MoveOk(GameItem item);

	public bool moving;

	public void Init()
	{
		// TODO issue 4
	}

	public void DoMove(Vector3 from, Vector3 to, float time, MoveFunction fun, MoveOk ok)
	{
		// TODO issue 4
	}

	public void UpdateMove()
	{
		// TODO issue 4
	}

	public void SetPosImmid(Vector3 pos)
	{
		// TODO issue 4
	}
}
