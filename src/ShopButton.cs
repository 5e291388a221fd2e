/*
 * On click, plays the panel sound, marks the shop as opened from this button and shows the hall's
 * shop list. It then fills the list's item and gold-package panels from ShopManger.
 */
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

/// <summary>
/// 商店按钮：打开商店，列出商店表中的物品
/// </summary>
public class ShopButton : MonoBehaviour
{
	/// <summary>
	/// 商店从哪里打开的标记：1 商店按钮，2 已关闭
	/// </summary>
	public static int ShopMark = 0;

	void OnClick()
	{
		Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
		ShopMark = 1;
		GameObject shop = GameHallSceneCtrl.Instance.m_shopList;
		shop.SetActive(true);
		ShopListManager list = shop.GetComponent<ShopListManager>();
		FillGrid(list.itemPanel, ShopManger.Instance.GetShopItemDic());
		FillGrid(list.packagePanel, ShopManger.Instance.GetShopGoldItemDic());
	}

	/// <summary>
	/// 商品格子：每件物品一个（只建一次）
	/// </summary>
	void FillGrid(GameObject panel, Dictionary<int, ModelShopItem> items)
	{
		// A panel that already has children is left as is, so items are built on the first open
		// only.
		if (panel.transform.childCount > 0)
		{
			return;
		}
		foreach (ModelShopItem item in items.Values)
		{
			GameObject go = Singleton<CreateObj>.Instance.CreateObjByString(panel.transform, "Prefabs/GameHall/ShopItem");
			go.name = item.ID.ToString();
			go.GetComponent<ItemManager>().SetBuyItemPanelInfo(item);
		}
		panel.GetComponent<UIGrid>().Reposition();
	}
}
