/*
 * Serializable data holder for a remaining freeze time and a list of grid positions.
 */
using System.Collections.Generic;

/// <summary>
/// 棋盘冻结：剩余冻结时间，及还要等待的格子，任一存在时棋盘不接受操作
/// </summary>
[System.Serializable]
public class TableFreeze
{
	public float mFreezeTime;
	public List<PosIntGame> NeedList = new List<PosIntGame>();
}
