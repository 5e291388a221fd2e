/*
 * Backs the shop's buy panel. SetItemInfo loads an item and its type record, fills the labels and
 * hands the id, count, price and cost type to the PlayerPackageManager. AddCount and ReduceCount
 * step the quantity between 0 and 10, refresh the count and gold labels and pass each one-unit
 * step on to the package. BuyItem lets the package settle the purchase and shows either the
 * not-enough-gold screen or the success screen. Buttons are toggled by changing both the UIButton
 * enabled flag and the sprite name.
 */
using System;
using UnityEngine;
using ZendeLix;

public class BuyItemManager : MonoBehaviour
{
	private int price = 100;
	private int count = 1;
	private int total;
	private string name = string.Empty;
	private int id = -1;
	private int itemType = -1;
	private int itemTypeID = -1;
	private int value;
	
	private int type;
	private int itemNum;
	
	private const string canUse = "djdzgm_anniu_01";
	private const string canNotUse = "djdzgm_anniu_02";
	
	public PlayerPackageManager package;
	public ShopListManager manager;
	public UILabel countLabel;
	public UILabel goldLabel;
	public ItemManager itemObject;
	public UILabel itemTitle;
	
	public GameObject addButton;
	public GameObject reduceButton;
	
	public void SetItemInfoNum(ModelShopItemType shopItemType)
	{
		this.itemTypeID = shopItemType.ID;
		this.itemType = shopItemType.ItemType;
		this.value = shopItemType.ItemValue;
		this.itemNum = shopItemType.ItemTypeNum;
	}
	
	public void SetItemInfo(ModelShopItem shopItem)
	{
		// The type record is keyed by the item's Pproperty. SetItemInfoNum copies its fields, and
		// count and value are then read from it again.
		ModelShopItemType modelItemType = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE, shopItem.Pproperty);
		SetItemInfoNum(modelItemType);
		this.id = shopItem.ID;
		this.name = shopItem.Name;
		this.price = shopItem.Cost;
		this.count = modelItemType.ItemTypeNum;
		this.value = modelItemType.ItemValue;
		// For example, a Cost of 100 and an ItemTypeNum of 3 give a total of 300 on the gold
		// label.
		this.total = this.price * this.count;

		countLabel.text = this.count + string.Empty;
		goldLabel.text = this.total + string.Empty;

		// type becomes 0 only when CostType is 0; any other value, including 1, gives 1.
		int costType = shopItem.CostType;
		if (costType == 1)
		{
			type = 1;
		}
		else
		{
			if (costType != 0)
			{
                type = 1;
			}
			else
			{
				type = 0;

			}
		}
	
		package.SetBuyItemInfo(this.id, this.count, this.price, type, value, itemType);
		itemTitle.text = shopItem.Name;
		itemObject.SetBuyItemPanelInfo(shopItem);
		BtnStartShow();
	}
	
	private void BtnStartShow()
	{
		reduceButton.GetComponent<UIButton>().enabled = true;
		reduceButton.GetComponent<UISprite>().spriteName = canUse;
		
		addButton.GetComponent<UIButton>().enabled = true;
		addButton.GetComponent<UISprite>().spriteName = canUse;
	}
	
	public void BuyItem()
	{
		string typeID = package.UpdatePlayerPackageItem();
		
		// The package returns "noMoney" when the player can't pay; any other string counts as a
		// completed purchase.
		if ("noMoney".CompareTo(typeID) == 0)
		{
			manager.ToNotEnoughGold();
		}
		else
		{
			ZendeLix.Singleton<PlaySoundManager>.Instance.PlayTipSound();
			manager.ToBuySuccess();
		}
		
		reduceButton.GetComponent<UIButton>().enabled = true;
		reduceButton.GetComponent<UISprite>().spriteName = canUse;
		
		addButton.GetComponent<UIButton>().enabled = true;
		addButton.GetComponent<UISprite>().spriteName = canUse;
	}
	
	public void AddCount()
	{
		// Count is capped at 10; at the cap, the call changes nothing.
		if (count >= 10)
		{
			count = 10;
			return;
		}
		if (reduceButton.GetComponent<UIButton>().enabled == false)
		{
			reduceButton.GetComponent<UIButton>().enabled = true;
			reduceButton.GetComponent<UISprite>().spriteName = canUse;
		}
		
		count++;

		if (countLabel != null)
		{
			countLabel.text = count + string.Empty;

			// This local value hides the field of the same name. For example, a price of 50 at
			// count 4 shows 200.
			int value = this.price * this.count;
			goldLabel.text = value + string.Empty;
		}
		
		package.UpdateBuyItemInfo(id, 1, price);
		
		// Stepping from 9 to 10 greys out the add button.
		if (count >= 10)
		{
			addButton.GetComponent<UIButton>().enabled = false;
			addButton.GetComponent<UISprite>().spriteName = canNotUse;
		}
	}
	
	public void ReduceCount()
	{
		// Count has a floor of 0; at 0, the call changes nothing.
		if (count <= 0)
		{
			count = 0;
			return;
		}
		if (addButton.GetComponent<UIButton>().enabled == false)
        {
			addButton.GetComponent<UIButton>().enabled = true;
			addButton.GetComponent<UISprite>().spriteName = canUse;
        }
		
		count--;
		if (countLabel != null)
		{
			countLabel.text = count + string.Empty;

			int value = this.price * this.count;
			goldLabel.text = value + string.Empty;
		}
		
		Debug.Log("Item count is : " + count);
		// total is set only in SetItemInfo, so this prints that starting total, not price times
		// the current count.
		Debug.Log("Item total gold is : " + total);
		
		package.UpdateBuyItemInfo(id, -1, price);
		// Stepping from 1 to 0 greys out the reduce button.
		if (count <= 0)
		{
			reduceButton.GetComponent<UIButton>().enabled = false;
			reduceButton.GetComponent<UISprite>().spriteName = canNotUse;
		}
	}
}
