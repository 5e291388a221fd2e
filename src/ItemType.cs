/// <summary>
/// 玩家物品ID
/// </summary>
public enum ItemType
{
	/// <summary>
	/// 金币
	/// </summary>
	Gold,
	/// <summary>
	/// 银币
	/// </summary>
	Silver,
	/// <summary>
	/// 开局交换
	/// </summary>
	InitShift,
	/// <summary>
	/// 减少步数消耗
	/// </summary>
	ReductionMove,
	/// <summary>
	/// 增加生命
	/// </summary>
	IncreaseLife,
}
