using UnityEngine;

/// <summary>
/// 一个已加载的资源
/// </summary>
public class ResourceObject
{
	/// <summary>
	/// 资源路径
	/// </summary>
	public string Path;

	/// <summary>
	/// 资源类型（Animation, Mesh...）
	/// </summary>
	public string Type;

	/// <summary>
	/// 资源对象
	/// </summary>
	public Object ResObject;
}
