/// <summary>
/// 关卡状态（存档中为 int）
/// </summary>
public enum eLevelStatus
{
	/// <summary>
	/// 已过关
	/// </summary>
	cleared,
	/// <summary>
	/// 已过关，等待解锁
	/// </summary>
	completing_unlocking,
	/// <summary>
	/// 已开启
	/// </summary>
	opening,
	/// <summary>
	/// 已开启，需要星数解锁
	/// </summary>
	opening_unlocking,
	/// <summary>
	/// 未开启
	/// </summary>
	closed,
}
