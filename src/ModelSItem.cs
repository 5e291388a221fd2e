using UnityEngine;
using ZendeLix;

public class ModelSItem : DataModelBase
{

	private string m_sName = null;

	private int m_iBuff = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSItem()
	{
	}

	/// <summary>
	/// 图片名字
	/// </summary>
	public string Name
	{
		get
		{
			return m_sName;
		}
		set
		{
			m_sName = value;
		}
	}

	/// <summary>
	/// 基础内容ID或属性ID
	/// </summary>
	public int Buff
	{
		get
		{
			return m_iBuff;
		}
		set
		{
			m_iBuff = value;
		}
	}

}
