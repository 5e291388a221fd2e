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
		// TODO issue 6
	}
}
