/*
 * Holds one level's full configuration. It covers the id, template ids, kind, time and step
 * limits, clear goals, UI icons and star score thresholds. It also holds the unlock condition,
 * special conditions, conveyor setup and usable props. The properties store values as given with
 * no range checks. Array and string members start null while int members start at zero, so a
 * reader must tell an unset array apart from an empty one. Arrays are returned by reference, so
 * changing an element changes this model.
 */
using UnityEngine;
using ZendeLix;

public class ModelLevelDetail : DataModelBase
{

	private int m_iLevelID = 0;

	/// <summary>
	/// Template ids are kept as an array, so one level can refer to more than one template.
	/// </summary>
	private int[] m_iTempID = null;

	private int m_iKind = 0;

	/// <summary>
	/// Time and step limits are separate ints that both default to zero, and the class does not
	/// relate one to the other.
	/// </summary>
	private int m_iLevelTime = 0;

	private int m_iLevelStep = 0;

	private int m_iNeedBlock = 0;

	/// <summary>
	/// Sugar, Paste, Network and Oil each hold one count and are stored independently of each
	/// other.
	/// </summary>
	private int m_iSugar = 0;

	private int m_iPaste = 0;

	private int m_iNetwork = 0;

	private int m_iOil = 0;

	private int m_iNeedElments = 0;

	/// <summary>
	/// NeedScore is a pass threshold kept apart from the three star scores further down.
	/// </summary>
	private int m_iNeedScore = 0;

	private int m_iFoodElements = 0;

	private string m_sFoodIcon = null;

	private string m_sTargetIcon = null;

	private int m_iTargetDescribe = 0;

	/// <summary>
	/// Like the other arrays, this stays null until a value is set.
	/// </summary>
	private int[] m_iTempItemCondition = null;

	/// <summary>
	/// The three star thresholds are separate fields, and nothing here keeps them in ascending
	/// order.
	/// </summary>
	private int m_iScores1 = 0;

	private int m_iScores2 = 0;

	private int m_iScores3 = 0;

	/// <summary>
	/// The unlock condition is a single int, while the per-level special conditions below are an
	/// array.
	/// </summary>
	private int m_iLevenOpenCondition = 0;

	private int[] m_iLevelCondition = null;

	/// <summary>
	/// The conveyor setting is kept as a raw string and is not parsed here.
	/// </summary>
	private string m_sTransport = null;

	private int[] m_iProps = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelLevelDetail()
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
	/// 关卡对应模板ID
	/// </summary>
	public int[] TempID
	{
		get
		{
			return m_iTempID;
		}
		set
		{
			m_iTempID = value;
		}
	}

	/// <summary>
	/// 类型
	/// </summary>
	public int Kind
	{
		get
		{
			return m_iKind;
		}
		set
		{
			m_iKind = value;
		}
	}

	/// <summary>
	/// 关卡限制时间
	/// </summary>
	public int LevelTime
	{
		get
		{
			return m_iLevelTime;
		}
		set
		{
			m_iLevelTime = value;
		}
	}

	/// <summary>
	/// 关卡限制步数
	/// </summary>
	public int LevelStep
	{
		get
		{
			return m_iLevelStep;
		}
		set
		{
			m_iLevelStep = value;
		}
	}

	/// <summary>
	/// 通关方块需求
	/// </summary>
	public int NeedBlock
	{
		get
		{
			return m_iNeedBlock;
		}
		set
		{
			m_iNeedBlock = value;
		}
	}

	/// <summary>
	/// 糖点数
	/// </summary>
	public int Sugar
	{
		get
		{
			return m_iSugar;
		}
		set
		{
			m_iSugar = value;
		}
	}

	/// <summary>
	/// 酱点数
	/// </summary>
	public int Paste
	{
		get
		{
			return m_iPaste;
		}
		set
		{
			m_iPaste = value;
		}
	}

	/// <summary>
	/// 网点数
	/// </summary>
	public int Network
	{
		get
		{
			return m_iNetwork;
		}
		set
		{
			m_iNetwork = value;
		}
	}

	/// <summary>
	/// 油点数
	/// </summary>
	public int Oil
	{
		get
		{
			return m_iOil;
		}
		set
		{
			m_iOil = value;
		}
	}

	/// <summary>
	/// 食材爆通关数量
	/// </summary>
	public int NeedElments
	{
		get
		{
			return m_iNeedElments;
		}
		set
		{
			m_iNeedElments = value;
		}
	}

	/// <summary>
	/// 过关分数
	/// </summary>
	public int NeedScore
	{
		get
		{
			return m_iNeedScore;
		}
		set
		{
			m_iNeedScore = value;
		}
	}

	/// <summary>
	/// 食材移动达到过关要求
	/// </summary>
	public int FoodElements
	{
		get
		{
			return m_iFoodElements;
		}
		set
		{
			m_iFoodElements = value;
		}
	}

	/// <summary>
	/// 食材UI图标
	/// </summary>
	public string FoodIcon
	{
		get
		{
			return m_sFoodIcon;
		}
		set
		{
			m_sFoodIcon = value;
		}
	}

	/// <summary>
	/// 目标要求UI图标
	/// </summary>
	public string TargetIcon
	{
		get
		{
			return m_sTargetIcon;
		}
		set
		{
			m_sTargetIcon = value;
		}
	}

	/// <summary>
	/// 目标要求描述
	/// </summary>
	public int TargetDescribe
	{
		get
		{
			return m_iTargetDescribe;
		}
		set
		{
			m_iTargetDescribe = value;
		}
	}

	/// <summary>
	/// 是否生成的点象表
	/// </summary>
	public int[] TempItemCondition
	{
		get
		{
			return m_iTempItemCondition;
		}
		set
		{
			m_iTempItemCondition = value;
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
	/// 每关的特殊限制
	/// </summary>
	public int[] LevelCondition
	{
		get
		{
			return m_iLevelCondition;
		}
		set
		{
			m_iLevelCondition = value;
		}
	}

	/// <summary>
	/// 关卡传送带生成方式
	/// </summary>
	public string Transport
	{
		get
		{
			return m_sTransport;
		}
		set
		{
			m_sTransport = value;
		}
	}

	/// <summary>
	/// 此关可用道具（顺序不定）
	/// </summary>
	public int[] Props
	{
		get
		{
			return m_iProps;
		}
		set
		{
			m_iProps = value;
		}
	}

}
