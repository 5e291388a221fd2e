/*
 * Holds one player item row: an icon name string and ints for name, type, count, time, description
 * and step. The name and description are ints rather than text, and every property stores its
 * value as given.
 */
using System;
using UnityEngine;
using ZendeLix;

public class ModelPlayerItem : DataModelBase
{
	
	private int m_iName = 0;
	
	private string m_sIcon = null;
	
	private int m_iType = 0;
	
	/// <summary>
	/// Count is not kept non-negative by this class.
	/// </summary>
	private int m_iCount = 0;
	
	/// <summary>
	/// Time is a whole number here, unlike the float time in the prop model.
	/// </summary>
	private int m_iTime = 0;
	
	private int m_iDescription = 0;

	private int m_iStep = 0;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelPlayerItem()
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
	/// 获得图片框上显示的图片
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
	/// 类型（道具、怪物、金钱等）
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
	/// 数量
	/// </summary>
	public int Count
	{
		get
		{
			return m_iCount;
		}
		set
		{
			m_iCount = value;
		}
	}
	
	/// <summary>
	/// 持续的时间
	/// </summary>
	public int Time
	{
		get
		{
			return m_iTime;
		}
		set
		{
			m_iTime = value;
		}
	}
	
	/// <summary>
	/// 描述
	/// </summary>
	public int Description
	{
		get
		{
			return m_iDescription;
		}
		set
		{
			m_iDescription = value;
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
	
}
