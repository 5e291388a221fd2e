/*
 * Caches textures loaded from Resources by path, and per path one Unlit/Transparent Colored
 * material that reuses the cached texture, so repeated calls share the same objects.
 */
using UnityEngine;
using ZendeLix;
using System.Collections.Generic;

/// <summary>
/// 图片和材质管理
/// </summary>
public class UITextureMgr : Singleton<UITextureMgr>
{
	private Dictionary<string, Texture> m_dTextures = new Dictionary<string, Texture>();
	private Dictionary<string, Material> m_dMaterials = new Dictionary<string, Material>();

	/// <summary>
	/// 按资源路径取图片（加载一次）
	/// </summary>
	public Texture GetTexture(string name)
	{
		Texture tex;
		if (!m_dTextures.TryGetValue(name, out tex))
		{
			tex = Resources.Load(name, typeof(Texture)) as Texture;
			// A failed load is cached as null too, so a missing path is never retried.
			m_dTextures[name] = tex;
		}
		return tex;
	}

	/// <summary>
	/// 以该图片为贴图的材质（同一图片共用一个）
	/// </summary>
	public Material GetMatByTextureName(string path)
	{
		Material mat;
		if (!m_dMaterials.TryGetValue(path, out mat))
		{
			mat = new Material(Shader.Find("Unlit/Transparent Colored"));
			mat.name = path;
			mat.mainTexture = GetTexture(path);
			m_dMaterials[path] = mat;
		}
		return mat;
	}
}
