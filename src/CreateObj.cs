using UnityEngine;
using ZendeLix;

/// <summary>
/// 创建预设实例
/// </summary>
public class CreateObj : Singleton<CreateObj>
{
	/// <summary>
	/// 按路径加载预设，在 parent 下创建
	/// </summary>
	public GameObject CreateObjByString(Transform parent, string path)
	{
		return CreateObject(parent, Resources.Load(path) as GameObject);
	}

	/// <summary>
	/// 在 parent 下创建预设的实例
	/// </summary>
	public GameObject CreateObject(Transform parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent;
		go.transform.localPosition = prefab.transform.localPosition;
		go.transform.localScale = prefab.transform.localScale;
		return go;
	}
}
