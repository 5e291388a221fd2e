/// <summary>
/// 地图上走向下一关的状态（存档中为 int）
/// </summary>
public enum MoveLevelStatus
{
	/// <summary>
	/// 不移动
	/// </summary>
	none,
	/// <summary>
	/// 过关后走向下一关
	/// </summary>
	complete1_to_nextlevel,
	/// <summary>
	/// 过关后等待特殊关完成再走向下一关
	/// </summary>
	wait_specialevel_complete_to_nextlevel,
	/// <summary>
	/// 未完成特殊关时走向下一关
	/// </summary>
	uncomplete1_to_nextlevel,
	/// <summary>
	/// 等待特殊关完成
	/// </summary>
	wait_specialevel_complete_to_complete,
}
