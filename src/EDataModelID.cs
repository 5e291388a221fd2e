/// <summary>
/// 数据表ID
/// </summary>
public enum EDataModelID
{
	/// <summary>
	/// 套装属性表 ModelSuitProperty
	/// </summary>
	SuitProperty = 163,
	/// <summary>
	/// 角色表 ModelRole
	/// </summary>
	Role = 164,
}
