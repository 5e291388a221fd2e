/*
 * Pairs a spend threshold stored as an int with an array of reward ids; the array getter returns
 * the stored array itself.
 */
using UnityEngine;
using ZendeLix;

public class ModelRechargeCumulative : DataModelBase
{
	
	private int[] m_iRewardID = null;
	
	private int m_iCostRMB = 0;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelRechargeCumulative()
	{
	}
	
	/// <summary>
	/// 奖励id
	/// </summary>
	public int[] RewardID
	{
		get
		{
			return m_iRewardID;
		}
		set
		{
			m_iRewardID = value;
		}
	}
	
	/// <summary>
	/// 达到消费人民币
	/// </summary>
	public int CostRMB
	{
		get
		{
			return m_iCostRMB;
		}
		set
		{
			m_iCostRMB = value;
		}
	}
	
}
