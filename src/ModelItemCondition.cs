/*
 * Holds five item slots as separate int fields, Element1 through Element5, each defaulting to
 * zero. The properties are plain pass-throughs, so a caller wanting them as a list must read all
 * five by name.
 */
using UnityEngine;
using ZendeLix;

public class ModelItemCondition : DataModelBase
{

	/// <summary>
	/// Zero is the unset default for each slot.
	/// </summary>
	private int m_iElement1 = 0;

	private int m_iElement2 = 0;

	private int m_iElement3 = 0;

	private int m_iElement4 = 0;

	private int m_iElement5 = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelItemCondition()
	{
	}

	/// <summary>
	/// 道具1
	/// </summary>
	public int Element1
	{
		get
		{
			return m_iElement1;
		}
		set
		{
			m_iElement1 = value;
		}
	}

	/// <summary>
	/// 道具2
	/// </summary>
	public int Element2
	{
		get
		{
			return m_iElement2;
		}
		set
		{
			m_iElement2 = value;
		}
	}

	/// <summary>
	/// 道具3
	/// </summary>
	public int Element3
	{
		get
		{
			return m_iElement3;
		}
		set
		{
			m_iElement3 = value;
		}
	}

	/// <summary>
	/// 道具4
	/// </summary>
	public int Element4
	{
		get
		{
			return m_iElement4;
		}
		set
		{
			m_iElement4 = value;
		}
	}

	/// <summary>
	/// 道具5
	/// </summary>
	public int Element5
	{
		get
		{
			return m_iElement5;
		}
		set
		{
			m_iElement5 = value;
		}
	}

}
