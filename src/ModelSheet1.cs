/*
 * Holds one recipe row. The name, material and reminder material are strings, while the type,
 * product name and duration are ints. Properties pass values straight through.
 */
using System;
using UnityEngine;
using ZendeLix;

public class ModelSheet1 : DataModelBase
{

	private string m_sNameCn = null;

	private int m_iType = 0;

	/// <summary>
	/// Both material fields are unparsed strings, null until set.
	/// </summary>
	private string m_sMatterial = null;

	private int m_iFoodName = 0;

	/// <summary>
	/// The duration is an int, with no unit shown in this class.
	/// </summary>
	private int m_iDate = 0;

	private string m_sAlertMatterial = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSheet1()
	{
	}

	/// <summary>
	/// 拼音名称
	/// </summary>
	public string NameCn
	{
		get
		{
			return m_sNameCn;
		}
		set
		{
			m_sNameCn = value;
		}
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
	/// 材料名称
	/// </summary>
	public string Matterial
	{
		get
		{
			return m_sMatterial;
		}
		set
		{
			m_sMatterial = value;
		}
	}

	/// <summary>
	/// 成品名称
	/// </summary>
	public int FoodName
	{
		get
		{
			return m_iFoodName;
		}
		set
		{
			m_iFoodName = value;
		}
	}

	/// <summary>
	/// 制作耗时
	/// </summary>
	public int Date
	{
		get
		{
			return m_iDate;
		}
		set
		{
			m_iDate = value;
		}
	}

	/// <summary>
	/// 提醒制作的材料
	/// </summary>
	public string AlertMatterial
	{
		get
		{
			return m_sAlertMatterial;
		}
		set
		{
			m_sAlertMatterial = value;
		}
	}

}
