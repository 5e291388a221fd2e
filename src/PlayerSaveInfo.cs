/// <summary>
/// 玩家存档（PlayerPrefs "playerData"）
/// </summary>
public class PlayerSaveInfo : BaseJsonObject
{
	/// <summary>
	/// 地图上玩家所在的关卡ID
	/// </summary>
	public int CurentLevel;
	/// <summary>
	/// 走向下一关的状态（MoveLevelStatus）
	/// </summary>
	public int MoveToNextStatus;
	/// <summary>
	/// 每一关的进度
	/// </summary>
	public PlayerPlayLevelInfo[] levelplayinfos;
	/// <summary>
	/// 玩家物品
	/// </summary>
	public PlayerItemInfo[] playerItemsInfo;
	/// <summary>
	/// 本局临时物品
	/// </summary>
	public PlayerItemInfo[] playerTempItemsInfo;
}
