/*
 * A shop entry that fills its labels and icon from a ModelShopItem. When clicked, it hands that
 * item to the parent shop's buy dialog and opens it.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 商店里的一件物品（列表中和购买面板上）：名称、图标、价格、数量
/// </summary>
public class ItemManager : MonoBehaviour
{
	public UILabel nameLabel;
	public UISprite icon;
	public UILabel priceLabel;
	public UILabel countLabel;

	private ModelShopItem m_Item;

	public void SetBuyItemPanelInfo(ModelShopItem shopItem)
	{
		m_Item = shopItem;
		nameLabel.text = shopItem.Name;
		icon.spriteName = shopItem.Icon;
		priceLabel.text = shopItem.Cost.ToString();
		// The count shown is the ItemTypeNum of the type looked up through the item's Pproperty.
		countLabel.text = ShopManger.Instance.GetShopItemByIdNum(shopItem.Pproperty).ItemTypeNum.ToString();
	}

	/// <summary>
	/// 点击列表中的物品：打开购买面板
	/// </summary>
	void OnClick()
	{
		ShopListManager shop = GetComponentInParent<ShopListManager>();
		shop.buyItemDialog.GetComponent<BuyItemManager>().SetItemInfo(m_Item);
		shop.ToBuyItem();
	}
}
