using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 特效棋子移动控制
/// </summary>
public class EffctItemMoveCtl : MonoBehaviour
{
	public delegate void MoveOk();

	public void DoMove(Vector3 from, Vector3 to, float time, MoveFunction fun, MoveOk ok)
	{
		// TODO issue 4
	}
}
