/*
 * Holds one array of reward ids; the array is returned by reference and stays null until set.
 */
using UnityEngine;
using ZendeLix;

public class ModelSevenDays : DataModelBase
{
	
	private int[] m_iRewardIDs = null;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSevenDays()
	{
	}
	
	/// <summary>
	/// 7天签到奖励IDs
	/// </summary>
	public int[] RewardIDs
	{
		get
		{
			return m_iRewardIDs;
		}
		set
		{
			m_iRewardIDs = value;
		}
	}
	
}
