/*
 * Shows one shop entry's icon, gold amount and price. On click it hands the amount and shop ID to
 * the BuyGameGoldRMB found on a parent.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 充值界面的一项：人民币购买的金币包
/// </summary>
public class RechargeItem : MonoBehaviour
{
	public UISprite icon;
	/// <summary>
	/// 金币数
	/// </summary>
	public UILabel goldLabel;
	/// <summary>
	/// 价格（元）
	/// </summary>
	public UILabel priceLabel;

	private ModelShop m_Shop;

	public void SetShopItem(ModelShop shop)
	{
		m_Shop = shop;
		icon.spriteName = shop.Icon;
		goldLabel.text = shop.BuyNum.ToString();
		priceLabel.text = shop.NormalPrice.ToString();
	}

	/// <summary>
	/// 点击：人民币购买这个金币包
	/// </summary>
	void OnClick()
	{
		// Relies on SetShopItem having run first, since m_Shop supplies both values.
		BuyGameGoldRMB pay = GetComponentInParent<BuyGameGoldRMB>();
		pay.gold = m_Shop.BuyNum;
		pay.PayManager(m_Shop.ID);
	}
}
