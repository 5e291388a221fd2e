/*
 * Table row for a costume suit, read by GameRoleCtrl through the current role's CurProperty.
 * ResObj picks the role model, SuitIcon the icon texture, and Sound the combo voices by index.
 * Score, SilverCoin, RecoverBody and WinGold give the level-end bonuses. All properties are plain
 * get/set over fields defaulting to null or 0.
 */
using UnityEngine;
using ZendeLix;

public class ModelSuitProperty : DataModelBase
{

	private string m_sResObj = null;

	private string m_sSuitIcon = null;

	private int m_iCost = 0;

	private int m_iCostType = 0;

	/// <summary>
	/// May be null or short. PlayComboSound checks for null and length before indexing, and plays
	/// nothing when either check fails.
	/// </summary>
	private int[] m_iSound = null;

	private int[] m_iWord = null;

	private int[] m_iPresentProp = null;

	/// <summary>
	/// GameRoleCtrl.GetScore adds score * Score / 100 using integer division, so a value of 25
	/// turns 1000 points into 1250.
	/// </summary>
	private int m_iScore = 0;

	/// <summary>
	/// GetSilverCoin returns only the extra, silver * SilverCoin / 100; for example, 20 on 50
	/// silver gives 10.
	/// </summary>
	private int m_iSilverCoin = 0;

	private int m_iRecoverBody = 0;

	private int m_iWinGold = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSuitProperty()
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
	/// 套装图标
	/// </summary>
	public string SuitIcon
	{
		get
		{
			return m_sSuitIcon;
		}
		set
		{
			m_sSuitIcon = value;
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
	/// 货币类型 0：金币；1：银币；2：不能购买；3：人民币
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
	/// 套装音效ID
	/// </summary>
	public int[] Sound
	{
		get
		{
			return m_iSound;
		}
		set
		{
			m_iSound = value;
		}
	}

	/// <summary>
	/// 套装说明（ModelWords表ID）
	/// </summary>
	public int[] Word
	{
		get
		{
			return m_iWord;
		}
		set
		{
			m_iWord = value;
		}
	}

	/// <summary>
	/// 进关卡时赠送的道具ID
	/// </summary>
	public int[] PresentProp
	{
		get
		{
			return m_iPresentProp;
		}
		set
		{
			m_iPresentProp = value;
		}
	}

	/// <summary>
	/// 关卡得分加成（百分比）
	/// </summary>
	public int Score
	{
		get
		{
			return m_iScore;
		}
		set
		{
			m_iScore = value;
		}
	}

	/// <summary>
	/// 过关银币加成（百分比）
	/// </summary>
	public int SilverCoin
	{
		get
		{
			return m_iSilverCoin;
		}
		set
		{
			m_iSilverCoin = value;
		}
	}

	/// <summary>
	/// 过关多回复的体力
	/// </summary>
	public int RecoverBody
	{
		get
		{
			return m_iRecoverBody;
		}
		set
		{
			m_iRecoverBody = value;
		}
	}

	/// <summary>
	/// 过关赠送的金币
	/// </summary>
	public int WinGold
	{
		get
		{
			return m_iWinGold;
		}
		set
		{
			m_iWinGold = value;
		}
	}

}
