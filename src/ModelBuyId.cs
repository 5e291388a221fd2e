/*
 * Table row for one paid product: its name, summary, price in yuan, and a billing code for each of
 * the three carriers, plus CodeId for the code a purchase actually uses. Every property is a plain
 * get/set over a backing field that starts null or 0.
 */
using UnityEngine;
using ZendeLix;

public class ModelBuyId : DataModelBase
{

	/// <summary>
	/// PlatformChannelMrg.Pay's comment describes codeIds as mobile, unicom and telecom codes
	/// joined by colons, the same three carriers as these fields.
	/// </summary>
	private string m_sCodeIdCM = null;

	private string m_sCodeIdCU = null;

	private string m_sCodeIdCT2 = null;

	private string m_sCodeId = null;

	private string m_sProduceName = null;

	private string m_sProduceSummary = null;

	private int m_iMoney = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelBuyId()
	{
	}

	/// <summary>
	/// 移动计费代码
	/// </summary>
	public string CodeIdCM
	{
		get
		{
			return m_sCodeIdCM;
		}
		set
		{
			m_sCodeIdCM = value;
		}
	}

	/// <summary>
	/// 联通计费代码
	/// </summary>
	public string CodeIdCU
	{
		get
		{
			return m_sCodeIdCU;
		}
		set
		{
			m_sCodeIdCU = value;
		}
	}

	/// <summary>
	/// 电信计费代码
	/// </summary>
	public string CodeIdCT2
	{
		get
		{
			return m_sCodeIdCT2;
		}
		set
		{
			m_sCodeIdCT2 = value;
		}
	}

	/// <summary>
	/// 本次购买的计费代码（购买时按运营商写入）
	/// </summary>
	public string CodeId
	{
		get
		{
			return m_sCodeId;
		}
		set
		{
			m_sCodeId = value;
		}
	}

	/// <summary>
	/// 商品名称
	/// </summary>
	public string ProduceName
	{
		get
		{
			return m_sProduceName;
		}
		set
		{
			m_sProduceName = value;
		}
	}

	/// <summary>
	/// 商品描述
	/// </summary>
	public string ProduceSummary
	{
		get
		{
			return m_sProduceSummary;
		}
		set
		{
			m_sProduceSummary = value;
		}
	}

	/// <summary>
	/// 价格（元）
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

}
