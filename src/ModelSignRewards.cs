/*
 * Table row for one sign-in reward: gold and silver amounts with their icon names, plus prop slots
 * that each pair an ID with a count. OperationClient.SigninProduce reads Refresh, Hammer, Change,
 * MagicWand, AddFive, SmallPower and MiddlePower, in that order, together with their Num fields.
 * All properties are plain get/set over fields defaulting to 0 or null.
 */
using UnityEngine;
using ZendeLix;

public class ModelSignRewards : DataModelBase
{

	private int m_iGoldMoney = 0;

	private string m_sGoldMoneyID = null;

	private int m_iSilverMoney = 0;

	private string m_sSilverMoneyID = null;

	/// <summary>
	/// Zero means no refresh prop; SigninProduce then drops this slot and RefreshNum with it.
	/// </summary>
	private int m_iRefresh = 0;

	private int m_iRefreshNum = 0;

	/// <summary>
	/// Hammer is second in SigninProduce's arrays. For example, Hammer 12 with HammerNum 2 is
	/// reported as itemId 12 and itemCount 2.
	/// </summary>
	private int m_iHammer = 0;

	private int m_iHammerNum = 0;

	private int m_iLastStep = 0;

	/// <summary>
	/// Change and ChangeNum are read as the third ID and count pair.
	/// </summary>
	private int m_iChange = 0;

	private int m_iChangeNum = 0;

	/// <summary>
	/// MagicWand and MagicWandNum form the fourth pair.
	/// </summary>
	private int m_iMagicWand = 0;

	private int m_iMagicWandNum = 0;

	/// <summary>
	/// AddFive and AddFiveNum form the fifth pair.
	/// </summary>
	private int m_iAddFive = 0;

	private int m_iAddFiveNum = 0;

	/// <summary>
	/// SmallPower and MiddlePower form the last two pairs, in that order.
	/// </summary>
	private int m_iSmallPower = 0;

	private int m_iSmallPowerNum = 0;

	private int m_iMiddlePower = 0;

	private int m_iMiddlePowerNum = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSignRewards()
	{
	}

	/// <summary>
	/// 奖励金币数
	/// </summary>
	public int GoldMoney
	{
		get
		{
			return m_iGoldMoney;
		}
		set
		{
			m_iGoldMoney = value;
		}
	}

	/// <summary>
	/// 金币图标名称
	/// </summary>
	public string GoldMoneyID
	{
		get
		{
			return m_sGoldMoneyID;
		}
		set
		{
			m_sGoldMoneyID = value;
		}
	}

	/// <summary>
	/// 奖励银币数
	/// </summary>
	public int SilverMoney
	{
		get
		{
			return m_iSilverMoney;
		}
		set
		{
			m_iSilverMoney = value;
		}
	}

	/// <summary>
	/// 银币图标名称
	/// </summary>
	public string SilverMoneyID
	{
		get
		{
			return m_sSilverMoneyID;
		}
		set
		{
			m_sSilverMoneyID = value;
		}
	}

	/// <summary>
	/// 刷新道具（ModelShopItem表ID），0：无
	/// </summary>
	public int Refresh
	{
		get
		{
			return m_iRefresh;
		}
		set
		{
			m_iRefresh = value;
		}
	}

	/// <summary>
	/// 刷新道具数量
	/// </summary>
	public int RefreshNum
	{
		get
		{
			return m_iRefreshNum;
		}
		set
		{
			m_iRefreshNum = value;
		}
	}

	/// <summary>
	/// 榔头道具（ModelShopItem表ID），0：无
	/// </summary>
	public int Hammer
	{
		get
		{
			return m_iHammer;
		}
		set
		{
			m_iHammer = value;
		}
	}

	/// <summary>
	/// 榔头道具数量
	/// </summary>
	public int HammerNum
	{
		get
		{
			return m_iHammerNum;
		}
		set
		{
			m_iHammerNum = value;
		}
	}

	/// <summary>
	/// 最后一步道具（ModelShopItem表ID），0：无
	/// </summary>
	public int LastStep
	{
		get
		{
			return m_iLastStep;
		}
		set
		{
			m_iLastStep = value;
		}
	}

	/// <summary>
	/// 交换道具（ModelShopItem表ID），0：无
	/// </summary>
	public int Change
	{
		get
		{
			return m_iChange;
		}
		set
		{
			m_iChange = value;
		}
	}

	/// <summary>
	/// 交换道具数量
	/// </summary>
	public int ChangeNum
	{
		get
		{
			return m_iChangeNum;
		}
		set
		{
			m_iChangeNum = value;
		}
	}

	/// <summary>
	/// 魔棒道具（ModelShopItem表ID），0：无
	/// </summary>
	public int MagicWand
	{
		get
		{
			return m_iMagicWand;
		}
		set
		{
			m_iMagicWand = value;
		}
	}

	/// <summary>
	/// 魔棒道具数量
	/// </summary>
	public int MagicWandNum
	{
		get
		{
			return m_iMagicWandNum;
		}
		set
		{
			m_iMagicWandNum = value;
		}
	}

	/// <summary>
	/// 加五步道具（ModelShopItem表ID），0：无
	/// </summary>
	public int AddFive
	{
		get
		{
			return m_iAddFive;
		}
		set
		{
			m_iAddFive = value;
		}
	}

	/// <summary>
	/// 加五步道具数量
	/// </summary>
	public int AddFiveNum
	{
		get
		{
			return m_iAddFiveNum;
		}
		set
		{
			m_iAddFiveNum = value;
		}
	}

	/// <summary>
	/// 小体力道具（ModelShopItem表ID），0：无
	/// </summary>
	public int SmallPower
	{
		get
		{
			return m_iSmallPower;
		}
		set
		{
			m_iSmallPower = value;
		}
	}

	/// <summary>
	/// 小体力道具数量
	/// </summary>
	public int SmallPowerNum
	{
		get
		{
			return m_iSmallPowerNum;
		}
		set
		{
			m_iSmallPowerNum = value;
		}
	}

	/// <summary>
	/// 中体力道具（ModelShopItem表ID），0：无
	/// </summary>
	public int MiddlePower
	{
		get
		{
			return m_iMiddlePower;
		}
		set
		{
			m_iMiddlePower = value;
		}
	}

	/// <summary>
	/// 中体力道具数量
	/// </summary>
	public int MiddlePowerNum
	{
		get
		{
			return m_iMiddlePowerNum;
		}
		set
		{
			m_iMiddlePowerNum = value;
		}
	}

}
