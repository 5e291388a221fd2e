/*
 * Holds two sprite-name strings, a head image and its frame. Each is null until assigned and
 * stored without checks.
 */
using UnityEngine;
using ZendeLix;

public class ModelHallHeadShow : DataModelBase
{

	private string m_sHeadName = null;

	private string m_sHeadBgName = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelHallHeadShow()
	{
	}

	/// <summary>
	/// 头像名称
	/// </summary>
	public string HeadName
	{
		get
		{
			return m_sHeadName;
		}
		set
		{
			m_sHeadName = value;
		}
	}

	/// <summary>
	/// 头像框
	/// </summary>
	public string HeadBgName
	{
		get
		{
			return m_sHeadBgName;
		}
		set
		{
			m_sHeadBgName = value;
		}
	}

}
