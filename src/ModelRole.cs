using UnityEngine;
using ZendeLix;

public class ModelRole : DataModelBase
{

	private string m_sResObj = null;

	private int[] m_iSuit = null;

	private int m_iCostType = 0;

	private int m_iMoney = 0;

	private int[] m_iWords = null;

	private int[] m_iSounds = null;

	private string m_sName = null;

	private string m_sIcon = null;

	private string m_sBuyID = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelRole()
	{
	}

	/// <summary>
	/// 模型资源
	/// </summary>
	public string ResObj
	{
		get
		{
			return m_sResObj;
		}
		set
		{
			m_sResObj = value;
		}
	}

	/// <summary>
	/// 拥有的服装
	/// </summary>
	public int[] Suit
	{
		get
		{
			return m_iSuit;
		}
		set
		{
			m_iSuit = value;
		}
	}

	/// <summary>
	/// 1:金币
	/// 2:人民币
	/// 3：爱心
	/// 4：VIP获取
	/// </summary>
	public int CostType
	{
		get
		{
			return m_iCostType;
		}
		set
		{
			m_iCostType = value;
		}
	}

	/// <summary>
	/// 需要的金额
	/// </summary>
	public int Money
	{
		get
		{
			return m_iMoney;
		}
		set
		{
			m_iMoney = value;
		}
	}

	/// <summary>
	/// 能说的话
	/// </summary>
	public int[] Words
	{
		get
		{
			return m_iWords;
		}
		set
		{
			m_iWords = value;
		}
	}

	/// <summary>
	/// 对应音效
	/// </summary>
	public int[] Sounds
	{
		get
		{
			return m_iSounds;
		}
		set
		{
			m_iSounds = value;
		}
	}

	/// <summary>
	/// 名称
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
	/// CostType ==2 时。为RMB商品ID
	/// </summary>
	public string BuyID
	{
		get
		{
			return m_sBuyID;
		}
		set
		{
			m_sBuyID = value;
		}
	}

}
