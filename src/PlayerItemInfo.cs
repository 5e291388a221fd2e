/// <summary>
/// 玩家的一种物品
/// </summary>
public class PlayerItemInfo : BaseJsonObject
{
	/// <summary>
	/// 物品ID（ItemType）
	/// </summary>
	public int itemId;
	/// <summary>
	/// 数量
	/// </summary>
	public int itemCount;
}
