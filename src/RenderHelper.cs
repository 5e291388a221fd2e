using UnityEngine;
using ZendeLix;

/// <summary>
/// 渲染器的材质
/// </summary>
public class RenderHelper : MonoBehaviour
{
	public Material[] GetSharedMaterials()
	{
		return null; // TODO issue 12
	}

	public void SetSharedMaterial(Material mat, int index)
	{
		// TODO issue 12
	}
}
