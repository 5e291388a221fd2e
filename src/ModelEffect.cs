/*
 * Table row for a visual effect: the prefab path to load and the sound ID to play with it, each a
 * plain get/set property.
 */
using UnityEngine;
using ZendeLix;

public class ModelEffect : DataModelBase
{

	private string m_sPath = null;

	private int m_iSoundIndex = 0;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelEffect()
	{
	}

	/// <summary>
	/// 特效音效ID
	/// </summary>
	public int SoundIndex
	{
		get
		{
			return m_iSoundIndex;
		}
		set
		{
			m_iSoundIndex = value;
		}
	}

	/// <summary>
	/// 特效预设路径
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

}
