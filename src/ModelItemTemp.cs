/*
 * Holds a single template name string, null until assigned, with a plain get and set.
 */
using UnityEngine;
using ZendeLix;

public class ModelItemTemp : DataModelBase
{

	private string m_sTempName = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelItemTemp()
	{
	}

	/// <summary>
	/// 模板名称（TempleteMap文件Boder）
	/// </summary>
	public string TempName
	{
		get
		{
			return m_sTempName;
		}
		set
		{
			m_sTempName = value;
		}
	}

}
