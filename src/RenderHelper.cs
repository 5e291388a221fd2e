/*
 * Reads and replaces shared materials on this object's Renderer.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 渲染器的材质
/// </summary>
public class RenderHelper : MonoBehaviour
{
	public Material[] GetSharedMaterials()
	{
		return GetComponent<Renderer>().sharedMaterials;
	}

	public void SetSharedMaterial(Material mat, int index)
	{
		Material[] mats = GetSharedMaterials();
		// Writes into the returned array and assigns it back; index must lie within the array.
		mats[index] = mat;
		GetComponent<Renderer>().sharedMaterials = mats;
	}
}
