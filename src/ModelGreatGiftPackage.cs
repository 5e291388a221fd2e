/*
 * Holds one array of item ids; the getter returns the stored array itself, so edits through it
 * change this model.
 */
using UnityEngine;
using ZendeLix;

public class ModelGreatGiftPackage : DataModelBase
{
	
	private int[] m_iItemID = null;
	
	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelGreatGiftPackage()
	{
	}
	
	/// <summary>
	/// 关卡道具配置表id
	/// </summary>
	public int[] ItemID
	{
		get
		{
			return m_iItemID;
		}
		set
		{
			m_iItemID = value;
		}
	}
	
}
