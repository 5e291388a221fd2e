/*
 * Holds the points awarded for each kind of cleared cell. There are three regular scores, an
 * obstacle score and three special clear scores, all ints defaulting to zero. The properties only
 * read and write their fields, so any summing or choosing between them happens in the caller.
 */
using UnityEngine;
using ZendeLix;

public class ModelItemScore : DataModelBase
{

	/// <summary>
	/// Every score defaults to zero, so an unset entry adds nothing when summed.
	/// </summary>
	private int m_iScore1 = 0;

	private int m_iScore2 = 0;

	private int m_iScore3 = 0;

	private int m_iObviated = 0;

	private int m_iSpecialEliminate1 = 0;

	private int m_iSpecialEliminate2 = 0;

	private int m_iSpecialEliminate3 = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelItemScore()
	{
	}

	/// <summary>
	/// 常规消除点得分数
	/// </summary>
	public int Score1
	{
		get
		{
			return m_iScore1;
		}
		set
		{
			m_iScore1 = value;
		}
	}

	/// <summary>
	/// 国食材点得分数
	/// </summary>
	public int Score2
	{
		get
		{
			return m_iScore2;
		}
		set
		{
			m_iScore2 = value;
		}
	}

	/// <summary>
	/// 粮食点得分数
	/// </summary>
	public int Score3
	{
		get
		{
			return m_iScore3;
		}
		set
		{
			m_iScore3 = value;
		}
	}

	/// <summary>
	/// 障碍得分数
	/// </summary>
	public int Obviated
	{
		get
		{
			return m_iObviated;
		}
		set
		{
			m_iObviated = value;
		}
	}

	/// <summary>
	/// 横竖爆得分数
	/// </summary>
	public int SpecialEliminate1
	{
		get
		{
			return m_iSpecialEliminate1;
		}
		set
		{
			m_iSpecialEliminate1 = value;
		}
	}

	/// <summary>
	/// 魔法爆得分数
	/// </summary>
	public int SpecialEliminate2
	{
		get
		{
			return m_iSpecialEliminate2;
		}
		set
		{
			m_iSpecialEliminate2 = value;
		}
	}

	/// <summary>
	/// 炸弹爆得分数
	/// </summary>
	public int SpecialEliminate3
	{
		get
		{
			return m_iSpecialEliminate3;
		}
		set
		{
			m_iSpecialEliminate3 = value;
		}
	}

}
