/// <summary>
/// 数据表ID
/// </summary>
public enum tableID
{
	/// <summary>
	/// 关卡表 ModelLevelInfo
	/// </summary>
	TAB_LEVEL = 121,
	/// <summary>
	/// 商店物品表 ModelShopItem
	/// </summary>
	TAB_SHOPITEM = 123,
	/// <summary>
	/// 商店物品类型表 ModelShopItemType
	/// </summary>
	TAB_SHOPITEMTYPE = 152,
	/// <summary>
	/// 大厅头像表 ModelHallHeadShow
	/// </summary>
	TAB_HALLHEAD = 162,
}
