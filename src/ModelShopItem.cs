/*
 * Table row for one shop entry. ItemManager reads it to fill its name, icon and price labels, and
 * to find the item's type through Pproperty. All properties are plain get/set over fields that
 * default to null or 0.
 */
using UnityEngine;
using ZendeLix;

public class ModelShopItem : DataModelBase
{

	private string m_sName = null;

	private string m_sIcon = null;

	/// <summary>
	/// ItemManager shows Cost as is in its price label; CostType tells which currency it is.
	/// </summary>
	private int m_iCost = 0;

	private int m_iCostType = 0;

	/// <summary>
	/// ItemManager passes this ID to ShopManger.GetShopItemByIdNum to get the count it shows.
	/// </summary>
	private int m_iPproperty = 0;

	private int m_iInShopShow = 0;

	/// <summary>
	/// MoneyJudge and PropType work as flags and stay 0 unless set.
	/// </summary>
	private int m_iMoneyJudge = 0;

	private int m_iPropType = 0;

	private int m_iValue = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelShopItem()
	{
	}

	/// <summary>
	/// 物品名称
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
	/// 图标名称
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
	/// 价格
	/// </summary>
	public int Cost
	{
		get
		{
			return m_iCost;
		}
		set
		{
			m_iCost = value;
		}
	}

	/// <summary>
	/// 货币类型（0：金币）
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
	/// 物品属性（ModelShopItemType表ID）
	/// </summary>
	public int Pproperty
	{
		get
		{
			return m_iPproperty;
		}
		set
		{
			m_iPproperty = value;
		}
	}

	/// <summary>
	/// 商店显示 1：商店中显示；4：金币充值商品
	/// </summary>
	public int InShopShow
	{
		get
		{
			return m_iInShopShow;
		}
		set
		{
			m_iInShopShow = value;
		}
	}

	/// <summary>
	/// 1：人民币购买金币
	/// </summary>
	public int MoneyJudge
	{
		get
		{
			return m_iMoneyJudge;
		}
		set
		{
			m_iMoneyJudge = value;
		}
	}

	/// <summary>
	/// 1：人民币购买道具
	/// </summary>
	public int PropType
	{
		get
		{
			return m_iPropType;
		}
		set
		{
			m_iPropType = value;
		}
	}

	/// <summary>
	/// 购买获得的金币数
	/// </summary>
	public int Value
	{
		get
		{
			return m_iValue;
		}
		set
		{
			m_iValue = value;
		}
	}

}
