using UnityEngine;
using ZendeLix;

public class ModelEffect : DataModelBase
{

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

}
