/// <summary>
/// 数据表ID
/// </summary>
public enum EC_DataModel
{
	/// <summary>
	/// 签到奖励表 ModelSignRewards
	/// </summary>
	ModelSignRewards_ID = 122,
	/// <summary>
	/// 商店物品表 ModelShopItem
	/// </summary>
	ModelShopItem_ID = 123,
	/// <summary>
	/// 商店物品类型表 ModelShopItemType
	/// </summary>
	ModelShopItemType_ID = 152,
	/// <summary>
	/// 商城表 ModelShop
	/// </summary>
	ModelShop_ID = 166,
}
