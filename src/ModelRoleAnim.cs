using UnityEngine;
using ZendeLix;

public class ModelRoleAnim : DataModelBase
{

	private string m_sName = null;

	private int[] m_iSound = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelRoleAnim()
	{
	}

	/// <summary>
	/// 动作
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
	/// 音效
	/// </summary>
	public int[] Sound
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
