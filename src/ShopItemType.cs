/// <summary>
/// 商品ID
/// </summary>
public enum ShopItemType
{
	T_Hp8 = 8, // TODO issue 12: the id of the 8-power bottle row
}
