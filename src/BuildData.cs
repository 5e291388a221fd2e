using UnityEngine;

/// <summary>
/// 资源包里的一个关卡布局（json 文本）
/// </summary>
public class BuildData : ScriptableObject
{
	public string json;
}
