using UnityEngine;
using ZendeLix;

public class ModelLevelInfo : DataModelBase
{

	private int m_iLevelID = 0;

	private string m_sTempID = null;

	private int[] m_iGuideID = null;

	private int[] m_iDialog = null;

	private int m_iLose = 0;

	private int m_iLose_Num = 0;

	private int m_iNum_c1 = 0;

	private int m_iNum_c2 = 0;

	private int m_iNum_c3 = 0;

	private int m_iNum_c4 = 0;

	private int m_iNum_c5 = 0;

	private int m_iNum_c6 = 0;

	private int m_iNum_ice = 0;

	private int m_iNum_snow = 0;

	private int m_iNum_gold = 0;

	private int m_iNum_HV = 0;

	private int m_iNum_TL = 0;

	private int m_iNum_Five = 0;

	private int m_iScores1 = 0;

	private int m_iScores2 = 0;

	private int m_iScores3 = 0;

	private int m_iLevenOpenCondition = 0;

	private int m_iProp_c1 = 0;

	private int m_iProp_c2 = 0;

	private int m_iProp_c3 = 0;

	private int m_iProp_c4 = 0;

	private int m_iProp_c5 = 0;

	private int m_iProp_c6 = 0;

	private int m_iMagic = 0;

	private int m_iCoin = 0;

	private int[] m_iStartProp1 = null;

	private int[] m_iStartProp2 = null;

	private int[] m_iStartProp3 = null;

	private int m_iPropLimit1 = 0;

	private int m_iPropLimit2 = 0;

	private int m_iPropLimit3 = 0;

	private int m_iPropLimit4 = 0;

	private int m_iPropLimit5 = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelLevelInfo()
	{
	}

	/// <summary>
	/// 关卡ID
	/// </summary>
	public int LevelID
	{
		get
		{
			return m_iLevelID;
		}
		set
		{
			m_iLevelID = value;
		}
	}

	/// <summary>
	/// 关卡布局id列表
	/// </summary>
	public string TempID
	{
		get
		{
			return m_sTempID;
		}
		set
		{
			m_sTempID = value;
		}
	}

	/// <summary>
	/// 引导ID
	/// </summary>
	public int[] GuideID
	{
		get
		{
			return m_iGuideID;
		}
		set
		{
			m_iGuideID = value;
		}
	}

	/// <summary>
	/// 对话ID
	/// </summary>
	public int[] Dialog
	{
		get
		{
			return m_iDialog;
		}
		set
		{
			m_iDialog = value;
		}
	}

	/// <summary>
	/// 输（完成的某种方块)
	/// </summary>
	public int Lose
	{
		get
		{
			return m_iLose;
		}
		set
		{
			m_iLose = value;
		}
	}

	/// <summary>
	/// 输的数量
	/// </summary>
	public int Lose_Num
	{
		get
		{
			return m_iLose_Num;
		}
		set
		{
			m_iLose_Num = value;
		}
	}

	/// <summary>
	/// 类型1大于 0不操作
	/// </summary>
	public int Num_c1
	{
		get
		{
			return m_iNum_c1;
		}
		set
		{
			m_iNum_c1 = value;
		}
	}

	/// <summary>
	/// 类型2大于 0不操作
	/// </summary>
	public int Num_c2
	{
		get
		{
			return m_iNum_c2;
		}
		set
		{
			m_iNum_c2 = value;
		}
	}

	/// <summary>
	/// 类型3大于 0不操作
	/// </summary>
	public int Num_c3
	{
		get
		{
			return m_iNum_c3;
		}
		set
		{
			m_iNum_c3 = value;
		}
	}

	/// <summary>
	/// 类型4大于 0不操作
	/// </summary>
	public int Num_c4
	{
		get
		{
			return m_iNum_c4;
		}
		set
		{
			m_iNum_c4 = value;
		}
	}

	/// <summary>
	/// 类型5大于 0不操作
	/// </summary>
	public int Num_c5
	{
		get
		{
			return m_iNum_c5;
		}
		set
		{
			m_iNum_c5 = value;
		}
	}

	/// <summary>
	/// 类型6大于 0不操作
	/// </summary>
	public int Num_c6
	{
		get
		{
			return m_iNum_c6;
		}
		set
		{
			m_iNum_c6 = value;
		}
	}

	/// <summary>
	/// 冰层数大于 0不操作
	/// </summary>
	public int Num_ice
	{
		get
		{
			return m_iNum_ice;
		}
		set
		{
			m_iNum_ice = value;
		}
	}

	/// <summary>
	/// 雪层数大于 0不操作
	/// </summary>
	public int Num_snow
	{
		get
		{
			return m_iNum_snow;
		}
		set
		{
			m_iNum_snow = value;
		}
	}

	/// <summary>
	/// 金数量大于 0不操作
	/// </summary>
	public int Num_gold
	{
		get
		{
			return m_iNum_gold;
		}
		set
		{
			m_iNum_gold = value;
		}
	}

	/// <summary>
	/// H、V爆数量大于 0不操作
	/// </summary>
	public int Num_HV
	{
		get
		{
			return m_iNum_HV;
		}
		set
		{
			m_iNum_HV = value;
		}
	}

	/// <summary>
	/// L、T爆数量大于 0不操作
	/// </summary>
	public int Num_TL
	{
		get
		{
			return m_iNum_TL;
		}
		set
		{
			m_iNum_TL = value;
		}
	}

	/// <summary>
	/// 五爆数量大于 0不操作
	/// </summary>
	public int Num_Five
	{
		get
		{
			return m_iNum_Five;
		}
		set
		{
			m_iNum_Five = value;
		}
	}

	/// <summary>
	/// 评星分数1
	/// </summary>
	public int Scores1
	{
		get
		{
			return m_iScores1;
		}
		set
		{
			m_iScores1 = value;
		}
	}

	/// <summary>
	/// 评星分数2
	/// </summary>
	public int Scores2
	{
		get
		{
			return m_iScores2;
		}
		set
		{
			m_iScores2 = value;
		}
	}

	/// <summary>
	/// 评星分数3
	/// </summary>
	public int Scores3
	{
		get
		{
			return m_iScores3;
		}
		set
		{
			m_iScores3 = value;
		}
	}

	/// <summary>
	/// 关卡开启条件
	/// </summary>
	public int LevenOpenCondition
	{
		get
		{
			return m_iLevenOpenCondition;
		}
		set
		{
			m_iLevenOpenCondition = value;
		}
	}

	/// <summary>
	/// 星星可用上限
	/// </summary>
	public int Prop_c1
	{
		get
		{
			return m_iProp_c1;
		}
		set
		{
			m_iProp_c1 = value;
		}
	}

	/// <summary>
	/// 魔法块可上限
	/// </summary>
	public int Prop_c2
	{
		get
		{
			return m_iProp_c2;
		}
		set
		{
			m_iProp_c2 = value;
		}
	}

	/// <summary>
	/// 口哨可用上限
	/// </summary>
	public int Prop_c3
	{
		get
		{
			return m_iProp_c3;
		}
		set
		{
			m_iProp_c3 = value;
		}
	}

	/// <summary>
	/// 换位可用上限
	/// </summary>
	public int Prop_c4
	{
		get
		{
			return m_iProp_c4;
		}
		set
		{
			m_iProp_c4 = value;
		}
	}

	/// <summary>
	/// 清除可用上限
	/// </summary>
	public int Prop_c5
	{
		get
		{
			return m_iProp_c5;
		}
		set
		{
			m_iProp_c5 = value;
		}
	}

	/// <summary>
	/// 搅动可用上限
	/// </summary>
	public int Prop_c6
	{
		get
		{
			return m_iProp_c6;
		}
		set
		{
			m_iProp_c6 = value;
		}
	}

	/// <summary>
	/// 魔法棒数量
	/// </summary>
	public int Magic
	{
		get
		{
			return m_iMagic;
		}
		set
		{
			m_iMagic = value;
		}
	}

	/// <summary>
	/// 金币数量
	/// </summary>
	public int Coin
	{
		get
		{
			return m_iCoin;
		}
		set
		{
			m_iCoin = value;
		}
	}

	/// <summary>
	/// 游戏开始三颗道具1
	/// </summary>
	public int[] StartProp1
	{
		get
		{
			return m_iStartProp1;
		}
		set
		{
			m_iStartProp1 = value;
		}
	}

	/// <summary>
	/// 游戏开始三颗道具2
	/// </summary>
	public int[] StartProp2
	{
		get
		{
			return m_iStartProp2;
		}
		set
		{
			m_iStartProp2 = value;
		}
	}

	/// <summary>
	/// 游戏开始三颗道具3
	/// </summary>
	public int[] StartProp3
	{
		get
		{
			return m_iStartProp3;
		}
		set
		{
			m_iStartProp3 = value;
		}
	}

	/// <summary>
	/// 使用道具次数限制1
	/// </summary>
	public int PropLimit1
	{
		get
		{
			return m_iPropLimit1;
		}
		set
		{
			m_iPropLimit1 = value;
		}
	}

	/// <summary>
	/// 使用道具次数限制2
	/// </summary>
	public int PropLimit2
	{
		get
		{
			return m_iPropLimit2;
		}
		set
		{
			m_iPropLimit2 = value;
		}
	}

	/// <summary>
	/// 使用道具次数限制3
	/// </summary>
	public int PropLimit3
	{
		get
		{
			return m_iPropLimit3;
		}
		set
		{
			m_iPropLimit3 = value;
		}
	}

	/// <summary>
	/// 使用道具次数限制4
	/// </summary>
	public int PropLimit4
	{
		get
		{
			return m_iPropLimit4;
		}
		set
		{
			m_iPropLimit4 = value;
		}
	}

	/// <summary>
	/// 使用道具次数限制5
	/// </summary>
	public int PropLimit5
	{
		get
		{
			return m_iPropLimit5;
		}
		set
		{
			m_iPropLimit5 = value;
		}
	}

}
