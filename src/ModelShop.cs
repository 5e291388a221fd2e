/*
 * Holds one shop entry. It has a store product id, an icon, a reward count, an original price, a
 * discount and a current price. It also holds int ids for popup texts, first-charge texts and the
 * close button. NormalPrice is an int while Discount and CurrentSpend are floats. No property
 * derives one price from another, so CurrentSpend is not updated when Discount changes.
 */
using UnityEngine;
using ZendeLix;

public class ModelShop : DataModelBase
{

	private string m_sIosProductID = null;

	private string m_sIcon = null;

	private int m_iBuyNum = 0;

	private int m_iNormalPrice = 0;

	/// <summary>
	/// Discount is stored alone; the class never multiplies it into NormalPrice.
	/// </summary>
	private float m_fDiscount = 0.0f;

	/// <summary>
	/// Being a float, the current price can carry fractions, unlike the int NormalPrice.
	/// </summary>
	private float m_fCurrentSpend = 0.0f;

	/// <summary>
	/// The popup and first-charge text fields are ints, holding ids rather than display text.
	/// </summary>
	private int m_iSTitle = 0;

	private int m_iSMessage = 0;

	private int m_iFTitle1 = 0;

	private int m_iFMessage1 = 0;

	private int m_iFtitle2 = 0;

	private int m_iCloseBtn = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelShop()
	{
	}

	/// <summary>
	/// 苹果商店ID
	/// </summary>
	public string IosProductID
	{
		get
		{
			return m_sIosProductID;
		}
		set
		{
			m_sIosProductID = value;
		}
	}

	/// <summary>
	/// SHOP UI图标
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
	/// 奖励数量
	/// </summary>
	public int BuyNum
	{
		get
		{
			return m_iBuyNum;
		}
		set
		{
			m_iBuyNum = value;
		}
	}

	/// <summary>
	/// 原始价格
	/// </summary>
	public int NormalPrice
	{
		get
		{
			return m_iNormalPrice;
		}
		set
		{
			m_iNormalPrice = value;
		}
	}

	/// <summary>
	/// 折扣
	/// </summary>
	public float Discount
	{
		get
		{
			return m_fDiscount;
		}
		set
		{
			m_fDiscount = value;
		}
	}

	/// <summary>
	/// 当前折扣下价格（该表用来做计算）元为单位
	/// </summary>
	public float CurrentSpend
	{
		get
		{
			return m_fCurrentSpend;
		}
		set
		{
			m_fCurrentSpend = value;
		}
	}

	/// <summary>
	/// 弹出框标题
	/// </summary>
	public int STitle
	{
		get
		{
			return m_iSTitle;
		}
		set
		{
			m_iSTitle = value;
		}
	}

	/// <summary>
	/// 弹出框内容
	/// </summary>
	public int SMessage
	{
		get
		{
			return m_iSMessage;
		}
		set
		{
			m_iSMessage = value;
		}
	}

	/// <summary>
	/// 首次充值奖励的标题
	/// </summary>
	public int FTitle1
	{
		get
		{
			return m_iFTitle1;
		}
		set
		{
			m_iFTitle1 = value;
		}
	}

	/// <summary>
	/// 首次充值奖励的内容
	/// </summary>
	public int FMessage1
	{
		get
		{
			return m_iFMessage1;
		}
		set
		{
			m_iFMessage1 = value;
		}
	}

	/// <summary>
	/// 首次充值双倍奖励的标题
	/// </summary>
	public int Ftitle2
	{
		get
		{
			return m_iFtitle2;
		}
		set
		{
			m_iFtitle2 = value;
		}
	}

	/// <summary>
	/// 关闭按钮
	/// </summary>
	public int CloseBtn
	{
		get
		{
			return m_iCloseBtn;
		}
		set
		{
			m_iCloseBtn = value;
		}
	}

}
