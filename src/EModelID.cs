/// <summary>
/// 数据表ID
/// </summary>
public enum EModelID
{
	/// <summary>
	/// 地图关卡对应表 ModelMapLevelMap
	/// </summary>
	MapLevelMap = 160,
	/// <summary>
	/// 关卡过关奖励表 ModelWinRewards
	/// </summary>
	MapLevels = 161,
}
