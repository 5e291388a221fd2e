using UnityEngine;
using ZendeLix;

public class ModelWords : DataModelBase
{

	private string m_sChinese = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelWords()
	{
	}

	/// <summary>
	/// 中文
	/// </summary>
	public string Chinese
	{
		get
		{
			return m_sChinese;
		}
		set
		{
			m_sChinese = value;
		}
	}

}
