/*
 * Holds two strings, a platform code and a share link. Each is null until set and is returned
 * exactly as stored.
 */
using UnityEngine;
using ZendeLix;

public class ModelPlatform : DataModelBase
{

	private string m_sPlatformCode = null;

	private string m_sShareURL = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelPlatform()
	{
	}

	/// <summary>
	/// 平台编码
	/// </summary>
	public string PlatformCode
	{
		get
		{
			return m_sPlatformCode;
		}
		set
		{
			m_sPlatformCode = value;
		}
	}

	/// <summary>
	/// 分享链接
	/// </summary>
	public string ShareURL
	{
		get
		{
			return m_sShareURL;
		}
		set
		{
			m_sShareURL = value;
		}
	}

}
