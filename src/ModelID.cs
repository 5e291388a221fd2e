/// <summary>
/// 数据表ID（直接作为 int 传给 DataManager）
/// </summary>
public static class ModelID
{
	/// <summary>
	/// 文字表 ModelWords
	/// </summary>
	public const int EnumWords = 101;
	/// <summary>
	/// 商店物品类型表 ModelShopItemType
	/// </summary>
	public const int EnumShopItemType = 152;
}
