/*
 * Table row with the base silver for clearing a level, a plain get/set property that defaults to
 * 0.
 */
using UnityEngine;
using ZendeLix;

public class ModelWinRewards : DataModelBase
{

	private int m_iSilverMoney = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelWinRewards()
	{
	}

	/// <summary>
	/// 过关奖励银币基数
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

}
