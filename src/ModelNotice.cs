/*
 * Holds one notice. It has title, body text, expiry and time strings, an image id and a texture
 * address, plus an int type and count. Every property reads or writes its field without parsing,
 * so the date strings stay in whatever format they were given.
 */
using System;
using UnityEngine;
using ZendeLix;

public class ModelNotice : DataModelBase
{

	private string m_stitle = null;

	private string m_scontext = null;

	/// <summary>
	/// Expiry is held as text, not a date value, so comparing it with the current time needs
	/// parsing elsewhere.
	/// </summary>
	private string m_sexpiryDate = null;

	private string m_simgId = null;

	private int m_itype = 0;

	private int m_inum = 0;

	private string m_sDateTime = null;

	private string m_sTextureUrl = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelNotice()
	{
	}

	/// <summary>
	/// 标题
	/// </summary>
	public string title
	{
		get
		{
			return m_stitle;
		}
		set
		{
			m_stitle = value;
		}
	}

	/// <summary>
	/// 内容
	/// </summary>
	public string context
	{
		get
		{
			return m_scontext;
		}
		set
		{
			m_scontext = value;
		}
	}

	/// <summary>
	/// 过期时间
	/// </summary>
	public string expiryDate
	{
		get
		{
			return m_sexpiryDate;
		}
		set
		{
			m_sexpiryDate = value;
		}
	}

	/// <summary>
	/// 图片编号
	/// </summary>
	public string imgId
	{
		get
		{
			return m_simgId;
		}
		set
		{
			m_simgId = value;
		}
	}

	/// <summary>
	/// 类型
	/// </summary>
	public int type
	{
		get
		{
			return m_itype;
		}
		set
		{
			m_itype = value;
		}
	}

	/// <summary>
	/// 提示数量
	/// </summary>
	public int num
	{
		get
		{
			return m_inum;
		}
		set
		{
			m_inum = value;
		}
	}

	/// <summary>
	/// 时间
	/// </summary>
	public string DateTime
	{
		// The property name matches the System.DateTime type imported above, but it holds a
		// string.
		get
		{
			return m_sDateTime;
		}
		set
		{
			m_sDateTime = value;
		}
	}

	/// <summary>
	/// URL
	/// </summary>
	public string TextureUrl
	{
		get
		{
			return m_sTextureUrl;
		}
		set
		{
			m_sTextureUrl = value;
		}
	}

}
