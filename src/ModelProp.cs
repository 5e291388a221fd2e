/*
 * Holds one prop row. The name and description are ints, beside an icon name, a price, a buff
 * value, a type and a step. The usable duration is a float in seconds. The properties only read
 * and write their fields.
 */
using System;
using UnityEngine;
using ZendeLix;

public class ModelProp : DataModelBase
{

	private int m_iName = 0;

	private string m_sIcon = null;

	/// <summary>
	/// Price is an int with no lower bound enforced.
	/// </summary>
	private int m_iPrice = 0;

	private int m_iBuff = 0;

	private int m_iType = 0;

	private int m_iStep = 0;

	/// <summary>
	/// Time is a float, so durations with fractions of a second can be kept.
	/// </summary>
	private float m_fTime = 0.0f;

	private int m_iDescribe = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelProp()
	{
	}

	/// <summary>
	/// 名称（语言表的文字）
	/// </summary>
	public int Name
	{
		get
		{
			return m_iName;
		}
		set
		{
			m_iName = value;
		}
	}

	/// <summary>
	/// 图标
	/// </summary>
	public string Icon
	{
		get
		{
			return m_sIcon;
		}
		set
		{
			m_sIcon = value;
		}
	}

	/// <summary>
	/// 价格（游戏内货币
	/// </summary>
	public int Price
	{
		get
		{
			return m_iPrice;
		}
		set
		{
			m_iPrice = value;
		}
	}

	/// <summary>
	/// 效果指向ITEMTABLE表中Buff的值
	/// </summary>
	public int Buff
	{
		get
		{
			return m_iBuff;
		}
		set
		{
			m_iBuff = value;
		}
	}

	/// <summary>
	/// 类型（直接引用，指定道具），（偶然随机数引用）1,2,3,4（方块,位置,魔法星,H:V）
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
	/// 阶
	/// </summary>
	public int Step
	{
		get
		{
			return m_iStep;
		}
		set
		{
			m_iStep = value;
		}
	}

	/// <summary>
	/// 使用有效时间（单位：s）
	/// </summary>
	public float Time
	{
		get
		{
			return m_fTime;
		}
		set
		{
			m_fTime = value;
		}
	}

	/// <summary>
	/// 道具描述
	/// </summary>
	public int Describe
	{
		get
		{
			return m_iDescribe;
		}
		set
		{
			m_iDescribe = value;
		}
	}

}
