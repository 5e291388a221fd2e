/*
 * Table row carrying the stamina cap, a plain get/set property that defaults to 0.
 */
using UnityEngine;
using ZendeLix;

public class ModelSystem : DataModelBase
{

	private int m_iMAXPhysical = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSystem()
	{
	}

	/// <summary>
	/// 体力上限
	/// </summary>
	public int MAXPhysical
	{
		get
		{
			return m_iMAXPhysical;
		}
		set
		{
			m_iMAXPhysical = value;
		}
	}

}
