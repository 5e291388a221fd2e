using System;
using UnityEngine;
using ZendeLix;

public class ModelItem : DataModelBase
{

	private int m_iType = 0;

	private int m_iItemType = 0;

	private int m_iDepth = 0;

	private string m_sName = null;

	private string m_sBalloonName = null;

	private int m_ibuff = 0;

	private int m_iObstacle = 0;

	private int m_iDestroyEffect = 0;

	private int m_iDestroySound = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelItem()
	{
	}

	/// <summary>
	/// 类型
	/// </summary>
	public int Type
	{
		get
		{
			return m_iType;
		}
		set
		{
			m_iType = value;
		}
	}

	/// <summary>
	/// 实际内容ID
	/// </summary>
	public int ItemType
	{
		get
		{
			return m_iItemType;
		}
		set
		{
			m_iItemType = value;
		}
	}

	/// <summary>
	/// 棋盘层数
	/// </summary>
	public int Depth
	{
		get
		{
			return m_iDepth;
		}
		set
		{
			m_iDepth = value;
		}
	}

	/// <summary>
	/// 点位实物名称
	/// </summary>
	public string Name
	{
		get
		{
			return m_sName;
		}
		set
		{
			m_sName = value;
		}
	}

	/// <summary>
	/// 泡泡的碰撞体名称
	/// </summary>
	public string BalloonName
	{
		get
		{
			return m_sBalloonName;
		}
		set
		{
			m_sBalloonName = value;
		}
	}

	/// <summary>
	/// Buff属性 0：无；1：危险；2：爆炸增强；3：优先消除；4：魔法增强；5：炸弹独立生效 ; 6:Hv炸弹增强; 7：大消消免疫减速效果
	/// </summary>
	public int buff
	{
		get
		{
			return m_ibuff;
		}
		set
		{
			m_ibuff = value;
		}
	}

	/// <summary>
	/// 点位阻挡 1表示阻挡 0表示不阻挡
	/// </summary>
	public int Obstacle
	{
		get
		{
			return m_iObstacle;
		}
		set
		{
			m_iObstacle = value;
		}
	}

	/// <summary>
	/// 消除将要播放的特效ID
	/// </summary>
	public int DestroyEffect
	{
		get
		{
			return m_iDestroyEffect;
		}
		set
		{
			m_iDestroyEffect = value;
		}
	}

	/// <summary>
	/// 消除将播放的静态音效ID
	/// </summary>
	public int DestroySound
	{
		get
		{
			return m_iDestroySound;
		}
		set
		{
			m_iDestroySound = value;
		}
	}

}
