// The shop's objects and prefabs: the shop window with its tabs, item entries and buy dialog, the
// buy-gold panel (real-money gold packs), the prop backpack of the level dialog with its diamond
// purchase window, and BuyCtrl (the billing's answer target) with its handlers.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterShop()
		{
			Engine.RegisterPrefab("Prefabs/GameHall/ShopItem", root => Item(root));

			Engine.RegisterPrefab("Prefabs/GameHall/BuyGold", root =>
			{
				BuyGoldPanelManager panel = root.AddComponent<BuyGoldPanelManager>();
				BuyGameGoldRMB pay = RechargePanel(root).GetComponent<BuyGameGoldRMB>();
				panel.realPay = Child(root, "BuySuccessPy");
				panel.realPay.AddComponent<UILabel>().text = "购买成功";
				panel.realPay.AddComponent<CloseShopPhysical>().buy = root;
				panel.realPay.SetActive(false);
				pay.buySuccessUI = panel.realPay;
				Button(root, "CloseButton", panel, "ClosePanel");
			});
		}

		/// <summary>The recharge panel: the real-money gold packs (table 166), each click paid through billing.</summary>
		static Recharge RechargePanel(GameObject root)
		{
			Recharge recharge = root.AddComponent<Recharge>();
			root.AddComponent<TweenPosTool>();
			root.AddComponent<BuyGameGoldRMB>();
			recharge.ShopItems = new RechargeItem[3];
			for (int i = 0; i < 3; i++)
			{
				RechargeItem item = Child(root, "Pack" + (i + 1)).AddComponent<RechargeItem>();
				item.icon = item.gameObject.AddComponent<UISprite>();
				item.goldLabel = Child(item.gameObject, "Gold").AddComponent<UILabel>();
				item.priceLabel = Child(item.gameObject, "Price").AddComponent<UILabel>();
				recharge.ShopItems[i] = item;
				item.gameObject.AddComponent<BuyGoldItem>().ID = i + 1; // the pack's gold (table 123); its click pays through RechargeItem, not BuyItem
			}
			return recharge;
		}

		/// <summary>A shop item's name, icon, price and count (an entry of the tabs, or the buy dialog's item).</summary>
		static ItemManager Item(GameObject go)
		{
			ItemManager item = go.AddComponent<ItemManager>();
			item.nameLabel = Child(go, "Name").AddComponent<UILabel>();
			item.icon = Child(go, "Icon").AddComponent<UISprite>();
			item.priceLabel = Child(go, "Price").AddComponent<UILabel>();
			item.countLabel = Child(go, "Count").AddComponent<UILabel>();
			return item;
		}

		/// <summary>The hall's shop: the header's shop button, the shop window, the prop purchase windows, BuyCtrl.</summary>
		static void Shop(GameHallSceneCtrl hall, UIGameHallInterface top)
		{
			Child(top.gameObject, "ShopButton").AddComponent<ShopButton>();
			Billing();
			GameObject panels = hall.uiRoot.gameObject;
			hall.m_shopList = ShopWindow(panels);

			// the level dialog (under the panels) is the window behind the prop purchase
			top.LevelReadyWindow = panels.AddComponent<UIPanel>();
			GameObject window = Child(panels, "BuyPropsWindow");
			TweenPosTool tool = window.AddComponent<TweenPosTool>();
			tool.hidePos = new Vector3(0, -800, 0);
			BuyProp buy = Child(window, "BuyProp").AddComponent<BuyProp>();
			buy.buyTool = tool;
			Button(buy.gameObject, "Buy", buy, "Buy");
			Button(buy.gameObject, "Close", buy, "Close_Btn_OnClick");
			window.SetActive(false);
			top.BuyPropsWindow = window;
			top.DiamondDeficiency = Child(panels, "DiamondDeficiency");
			top.DiamondDeficiency.AddComponent<UILabel>().text = "钻石不足";
			top.DiamondDeficiency.AddComponent<CloseShopPhysical>().buy = window;
			top.DiamondDeficiency.SetActive(false);
		}

		/// <summary>The billing SDKs' answer target with the real-money handlers (hall and game scene).</summary>
		static void Billing()
		{
			GameObject go = new GameObject("BuyCtrl");
			go.AddComponent<BuyCtrl>();
			go.AddComponent<BuyGamePropRMB>();
		}

		/// <summary>The shop window: tabs (props, offers, suits), buy dialog, tips; inactive until the shop button.</summary>
		static GameObject ShopWindow(GameObject parent)
		{
			GameObject go = Child(parent, "ShopList");
			ShopListManager shop = go.AddComponent<ShopListManager>();
			ShopListMenuManager menu = Child(go, "Tabs").AddComponent<ShopListMenuManager>();
			menu.itemLabel = Tab(menu, "ItemTab", shop, "ToItemPanel", "ClickItem");
			menu.packageLabel = Tab(menu, "PackageTab", shop, "ToPackagePanel", "ClickPackage");
			menu.suitLabel = Tab(menu, "SuitTab", shop, "ToSuitPanel", "ClickSuit");
			shop.itemPanel = Child(go, "ItemPanel");
			shop.itemPanel.AddComponent<UIGrid>();
			shop.packagePanel = Child(go, "PackagePanel");
			shop.packagePanel.AddComponent<UIGrid>();
			shop.suitPanel = RoleSuits(go, "SuitPanel", RoleSuitCtrl.SuitType.shop).gameObject;

			GameObject dialog = Child(go, "BuyItemDialog");
			BuyItemManager buy = dialog.AddComponent<BuyItemManager>();
			buy.package = dialog.AddComponent<PlayerPackageManager>();
			buy.manager = shop;
			buy.itemObject = Item(Child(dialog, "Item"));
			buy.addButton = Button(dialog, "Add", buy, "AddCount").gameObject;
			buy.addButton.AddComponent<UISprite>();
			buy.reduceButton = Button(dialog, "Reduce", buy, "ReduceCount").gameObject;
			buy.reduceButton.AddComponent<UISprite>();
			Button(dialog, "Buy", buy, "BuyItem");
			Button(dialog, "Close", shop, "CloseBuyItem");
			shop.buyItemDialog = dialog;

			shop.notEnoughGold = Child(go, "NotEnoughGold");
			Child(shop.notEnoughGold, "Tip").AddComponent<UILabel>().text = "金币不足";
			Button(shop.notEnoughGold, "BuyGold", shop, "GoldNotEnoughToBuyGold");
			Button(shop.notEnoughGold, "Back", shop, "GoldNotEnoughToItemList");
			shop.buySuccess = Child(go, "BuySuccessDialog");
			shop.buySuccess.AddComponent<UILabel>().text = "购买成功";
			shop.buySuccess.AddComponent<CloseShopDailog>();
			Button(go, "BuyGoldButton", shop, "ToBuyGold");
			Button(go, "CloseButton", shop, "CloseShopListPanel");
			go.SetActive(false);
			return go;
		}

		/// <summary>A tab: its label, and a click that shows its panel and marks it.</summary>
		static UILabel Tab(ShopListMenuManager menu, string name, ShopListManager shop, string show, string mark)
		{
			UIButton b = Button(menu.gameObject, name, shop, show);
			b.onClick.Add(new EventDelegate(menu, mark));
			return b.gameObject.AddComponent<UILabel>();
		}

		/// <summary>The level dialog's prop backpack: one entry per prop; a click offers it for diamonds.</summary>
		static void PropBag(GameObject dialog)
		{
			GameObject bag = Child(dialog, "Props");
			UIPropManager props = bag.AddComponent<UIPropManager>();
			props.mProps = new PropItemInfo[3];
			for (int i = 0; i < 3; i++)
			{
				PropItemInfo prop = Child(bag, "Prop" + (i + 1)).AddComponent<PropItemInfo>();
				prop.gameObject.AddComponent<UISprite>();
				prop.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(prop, "PromptPurchasing"));
				prop.PropIcon = Child(prop.gameObject, "Icon").AddComponent<UISprite>();
				prop.Open = Child(prop.gameObject, "Lock").AddComponent<UISprite>();
				prop.PropNum = Child(Child(prop.gameObject, "NumBg"), "Num").AddComponent<UILabel>();
				prop.mProp = ZendeLix.DataManager.Instance.GetModels<ModelProp>(113)[i];
				props.mProps[i] = prop;
			}
		}
	}
}
