/*
 * Holds one prop's display settings for the game screen as a single data row. The slot number,
 * name and usage text are stored as ints, and the two sprite names as strings. Every property
 * simply reads or writes its backing field with no checks.
 */
using UnityEngine;
using ZendeLix;

public class ModelGameProp : DataModelBase
{

	private int m_iGameUIShowPropNum = 0;

	private int m_iPropName = 0;

	/// <summary>
	/// Both sprite names stay null until assigned, so a reader must handle an unset value.
	/// </summary>
	private string m_sNormalSpriteName = null;

	private string m_sNoSelectSpriteName = null;

	private int m_iPropUseIntroduce = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelGameProp()
	{
	}

	/// <summary>
	/// 游戏界面对应道具排位
	/// </summary>
	public int GameUIShowPropNum
	{
		get
		{
			return m_iGameUIShowPropNum;
		}
		set
		{
			m_iGameUIShowPropNum = value;
		}
	}

	/// <summary>
	/// 道具名称
	/// </summary>
	public int PropName
	{
		get
		{
			return m_iPropName;
		}
		set
		{
			m_iPropName = value;
		}
	}

	/// <summary>
	/// 可使用图片
	/// </summary>
	public string NormalSpriteName
	{
		get
		{
			return m_sNormalSpriteName;
		}
		set
		{
			m_sNormalSpriteName = value;
		}
	}

	/// <summary>
	/// 使用中图片
	/// </summary>
	public string NoSelectSpriteName
	{
		get
		{
			return m_sNoSelectSpriteName;
		}
		set
		{
			m_sNoSelectSpriteName = value;
		}
	}

	/// <summary>
	/// 道具使用说明
	/// </summary>
	public int PropUseIntroduce
	{
		get
		{
			return m_iPropUseIntroduce;
		}
		set
		{
			m_iPropUseIntroduce = value;
		}
	}

}
