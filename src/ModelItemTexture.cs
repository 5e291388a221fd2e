/*
 * Holds a single icon path string, null until set; the property stores any value without checking
 * it.
 */
using UnityEngine;
using ZendeLix;

public class ModelItemTexture : DataModelBase
{

	private string m_sTexturePath = null;

	/// <summary>
	/// 构造函数
	/// </summary>
	public ModelItemTexture()
	{
	}

	/// <summary>
	/// 图标路径（ntexture提供）
	/// </summary>
	public string TexturePath
	{
		get
		{
			return m_sTexturePath;
		}
		set
		{
			m_sTexturePath = value;
		}
	}

}
