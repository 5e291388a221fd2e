using UnityEngine;
using ZendeLix;

public class ModelLevelEpitasis : DataModelBase
{

	private int m_iRole = 0;

	private int m_iWord = 0;

	private int m_iSound = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelLevelEpitasis()
	{
	}

	/// <summary>
	/// 人物模型
	/// </summary>
	public int Role
	{
		get
		{
			return m_iRole;
		}
		set
		{
			m_iRole = value;
		}
	}

	/// <summary>
	/// 台词
	/// </summary>
	public int Word
	{
		get
		{
			return m_iWord;
		}
		set
		{
			m_iWord = value;
		}
	}

	/// <summary>
	/// 音效
	/// </summary>
	public int Sound
	{
		get
		{
			return m_iSound;
		}
		set
		{
			m_iSound = value;
		}
	}

}
