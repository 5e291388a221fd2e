/// <summary>
/// 玩家一关的进度
/// </summary>
public class PlayerPlayLevelInfo : BaseJsonObject
{
	/// <summary>
	/// 关卡ID
	/// </summary>
	public int LevelID;
	/// <summary>
	/// 关卡状态（eLevelStatus）
	/// </summary>
	public int PlayLevelStatus;
	/// <summary>
	/// 最高分
	/// </summary>
	public int Score;
	/// <summary>
	/// 最多星数
	/// </summary>
	public int StarNumbers;
}
