using UnityEngine;
using ZendeLix;

public class ModelRate : DataModelBase
{
	
	private int m_iType1 = 0;
	
	private int m_iType2 = 0;
	
	private int m_iType3 = 0;
	
	private int m_iType4 = 0;
	
	private int m_iType5 = 0;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelRate()
	{
	}
	
	/// <summary>
	/// 类型1概率
	/// </summary>
	public int Type1
	{
		get
		{
			return m_iType1;
		}
		set
		{
			m_iType1 = value;
		}
	}
	
	/// <summary>
	/// 类型2概率
	/// </summary>
	public int Type2
	{
		get
		{
			return m_iType2;
		}
		set
		{
			m_iType2 = value;
		}
	}
	
	/// <summary>
	/// 类型3概率
	/// </summary>
	public int Type3
	{
		get
		{
			return m_iType3;
		}
		set
		{
			m_iType3 = value;
		}
	}
	
	/// <summary>
	/// 类型4概率
	/// </summary>
	public int Type4
	{
		get
		{
			return m_iType4;
		}
		set
		{
			m_iType4 = value;
		}
	}
	
	/// <summary>
	/// 类型5概率
	/// </summary>
	public int Type5
	{
		get
		{
			return m_iType5;
		}
		set
		{
			m_iType5 = value;
		}
	}
	
}
