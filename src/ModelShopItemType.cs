/*
 * Table row for a shop item type: what kind of item it is, the value it grants, and how many, each
 * a plain get/set property.
 */
using UnityEngine;
using ZendeLix;

public class ModelShopItemType : DataModelBase
{

	private int m_iItemType = 0;

	private int m_iItemValue = 0;

	/// <summary>
	/// ItemManager shows this number as the count of a shop entry.
	/// </summary>
	private int m_iItemTypeNum = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelShopItemType()
	{
	}

	/// <summary>
	/// 物品类型（PlayerPropMgr.EItemType）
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
	/// 物品数值（步数、体力值、套装ID等）
	/// </summary>
	public int ItemValue
	{
		get
		{
			return m_iItemValue;
		}
		set
		{
			m_iItemValue = value;
		}
	}

	/// <summary>
	/// 物品数量
	/// </summary>
	public int ItemTypeNum
	{
		get
		{
			return m_iItemTypeNum;
		}
		set
		{
			m_iItemTypeNum = value;
		}
	}

}
