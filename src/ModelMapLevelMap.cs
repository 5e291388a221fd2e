/*
 * Pairs two level numbers, a normal level id and a map level id. Both are ints defaulting to zero,
 * with plain get and set.
 */
using UnityEngine;
using ZendeLix;

public class ModelMapLevelMap : DataModelBase
{

	private int m_iNorLevelId = 0;

	private int m_iMapLevelId = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelMapLevelMap()
	{
	}

	/// <summary>
	/// 普通关卡数
	/// </summary>
	public int NorLevelId
	{
		get
		{
			return m_iNorLevelId;
		}
		set
		{
			m_iNorLevelId = value;
		}
	}

	/// <summary>
	/// 积分关卡数
	/// </summary>
	public int MapLevelId
	{
		get
		{
			return m_iMapLevelId;
		}
		set
		{
			m_iMapLevelId = value;
		}
	}

}
