using UnityEngine;
using ZendeLix;

/// <summary>
/// 图片和材质管理
/// </summary>
public class UITextureMgr : Singleton<UITextureMgr>
{
	public Texture GetTexture(string name)
	{
		return null; // TODO issue 4
	}

	public Material GetMatByTextureName(string path)
	{
		return null; // TODO issue 4
	}
}
