/*
 * Replaces the material's main texture with a named texture under Texture/NameTitle.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 称号贴图
/// </summary>
public class SetQuadTexture : MonoBehaviour
{
	public static SetQuadTexture instance;

	void Awake()
	{
		instance = this;
	}

	public void NameTitle(string name)
	{
		// A missing texture leaves mainTexture null.
		renderer.material.mainTexture = Resources.Load("Texture/NameTitle/" + name, typeof(Texture2D)) as Texture;
	}
}
