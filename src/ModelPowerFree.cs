/*
 * Holds one energy grant entry: an int time and two date strings, with plain pass-through
 * properties.
 */
using System;
using UnityEngine;
using ZendeLix;

public class ModelPowerFree : DataModelBase
{
	
	private int m_iTime = 0;
	/// <summary>
	/// Both dates are kept as strings, so comparing them with the clock needs parsing by the
	/// caller.
	/// </summary>
	private string m_sexpiryDate = null;
	private string m_sDateTime = null;
		
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelPowerFree()
	{
	}
	
	/// <summary>
	/// 给体力时间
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
	///  过期时间
	/// </summary>
	public string expiryDate
	{
		get
		{
			return m_sexpiryDate;
		}
		set
		{
			m_sexpiryDate = value;
		}
	}

	/// <summary>
	/// 时间
	/// </summary>
	public string DateTime
	{
		get
		{
			return m_sDateTime;
		}
		set
		{
			m_sDateTime = value;
		}
	}
	
};
