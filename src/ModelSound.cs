using UnityEngine;
using ZendeLix;

public class ModelSound : DataModelBase
{

	private string m_sPath = null;

	private string m_sScene = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelSound()
	{
	}

	/// <summary>
	/// 声音资源路径
	/// </summary>
	public string Path
	{
		get
		{
			return m_sPath;
		}
		set
		{
			m_sPath = value;
		}
	}

	/// <summary>
	/// 场景名（场景音乐才有）
	/// </summary>
	public string Scene
	{
		get
		{
			return m_sScene;
		}
		set
		{
			m_sScene = value;
		}
	}

}
