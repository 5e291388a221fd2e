/// <summary>
/// 商品ID
/// </summary>
public enum ShopItemType
{
	/// <summary>
	/// 8点体力
	/// </summary>
	T_Hp8 = 8,
}
