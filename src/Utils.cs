/*
 * Creates an object by name under a parent through CreateObj.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 工具
/// </summary>
public class Utils
{
	public static GameObject LoadPrefab(string name, Transform parent)
	{
		return CreateObj.Instance.CreateObjByString(parent, name);
	}
}
