/// <summary>
/// 关卡结果（发给服务器的 playResult）
/// </summary>
public enum EnumLevelTask
{
	/// <summary>
	/// 胜利
	/// </summary>
	win,
	/// <summary>
	/// 失败
	/// </summary>
	defeat,
}
