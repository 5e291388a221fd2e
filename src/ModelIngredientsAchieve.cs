/*
 * Holds one ingredient goal row as four ints: a daily target, an ingredient id, a name value and a
 * completion date. All start at zero and are stored without checks.
 */
using UnityEngine;
using ZendeLix;

public class ModelIngredientsAchieve : DataModelBase
{
	
	private int m_iIngredientsTarget = 0;
	
	private int m_iIngredients = 0;
	
	private int m_iName = 0;
	
	/// <summary>
	/// The date is kept as a plain int, so its format is fixed by whoever writes it.
	/// </summary>
	private int m_iDate = 0;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelIngredientsAchieve()
	{
	}
	
	/// <summary>
	/// 每日食材收集目标
	/// </summary>
	public int IngredientsTarget
	{
		get
		{
			return m_iIngredientsTarget;
		}
		set
		{
			m_iIngredientsTarget = value;
		}
	}
	
	/// <summary>
	/// 食材
	/// </summary>
	public int Ingredients
	{
		get
		{
			return m_iIngredients;
		}
		set
		{
			m_iIngredients = value;
		}
	}
	
	/// <summary>
	/// 食材名字
	/// </summary>
	public int Name
	{
		get
		{
			return m_iName;
		}
		set
		{
			m_iName = value;
		}
	}
	
	/// <summary>
	/// 完成日期
	/// </summary>
	public int Date
	{
		get
		{
			return m_iDate;
		}
		set
		{
			m_iDate = value;
		}
	}
	
}
