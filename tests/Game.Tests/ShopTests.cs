/*
 * Exercises the hall shop: the item and package tabs, the suit tab, props bought with gold, a
 * package bought with silver, a backpack prop bought with diamonds, and real-money gold packs
 * through the billing stub. Hall seeds gold, silver and diamonds into PlayerPrefs before the game
 * starts. The billing answer follows CmBillingAndroid.Status; tests that set it to "1" rely on
 * Dispose to put back "2", which the unpaid tests expect. xUnit builds a fresh instance for each
 * test and disposes it afterwards.
 */
extern alias server;
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	public class ShopTests : IDisposable
	{
		static Game Hall(int gold = 0, int diamonds = 0, int silver = 0)
		{
			Game game = new Game(null, g =>
			{
				// Money and diamonds are written to separate save keys, JSMoney and currency.
				PlayerPrefs.SetString("JSMoney", "{\"gold\":" + gold + ",\"silver\":" + silver + "}");
				PlayerPrefs.SetString("currency", "{\"diamond\":" + diamonds + "}");
			});
			game.ToHall();
			return game;
		}

		static int Gold { get { return PlayerPropMgr.Instance.Gold; } }

		static string Label(Game game, string path) { return game.Find<UILabel>(path).text; }

		[Fact]
		public void TheTabsListTheShopTablesItemsWithPriceAndCount()
		{
			using (Game game = Hall())
			{
				game.Do("click ShopButton", "wait 0.1");
				Transform items = game.Find<Transform>("ShopList/ItemPanel");
				// Item-tab rows are named after their prop id, in this order; row 11 shows price
				// 40 and count 1.
				Assert.Equal(new[] { "6", "7", "8", "10", "11", "17" }, Enumerable.Range(0, items.childCount).Select(i => items.GetChild(i).name));
				Assert.Equal(new[] { "魔法棒", "40", "1" }, new[] { Label(game, "ItemPanel/11/Name"), Label(game, "ItemPanel/11/Price"), Label(game, "ItemPanel/11/Count") });
				game.Do("click PackageTab");
				Assert.Equal("百枚金币", Label(game, "PackagePanel/20/Name"));
				Assert.False(items.gameObject.activeSelf);
			}
		}

		[Fact]
		public void TheSilverBoughtGoldPackGivesItsHundredGoldAndTheHeaderShowsIt()
		{
			using (Game game = Hall(20, 0, 1300))
			{
				// Pack 20 costs 1000 silver and gives 100 gold: silver goes from 1300 to 300, gold
				// from 20 to 120, and the header label follows.
				game.Do("click ShopButton", "wait 0.1", "click PackageTab", "click PackagePanel/20", "click BuyItemDialog/Buy");
				Assert.Equal(300, PlayerPropMgr.Instance.Silver);
				Assert.Equal(120, Gold);
				Assert.Equal("120", Label(game, "Header/Gold"));
			}
		}

		[Fact]
		public void TheSuitTabListsEveryRoleWithItsSuitsBuyState()
		{
			using (Game game = Hall())
			{
				game.Do("click ShopButton", "wait 0.1", "click SuitTab", "wait 0.1");
				RoleItem[] roles = game.Find<Transform>("ShopList/SuitPanel/RoleGrid").GetComponentsInChildren<RoleItem>();
				// Both roles are listed with their suits in order, matching what the level dialog
				// shows for suits 1 to 5.
				Assert.Equal(new[] { "小厨师", "小女仆" }, roles.Select(r => r.NameLbl.text));
				Assert.Equal(new[] { "已拥有", "购买", "购买", "已拥有", "非卖品" }, roles.SelectMany(r => r.GetComponentsInChildren<SuitItem>()).Select(s => s.GetComponentInChildren<UILabel>().text));
			}
		}

		[Fact]
		public void BuyingWithGoldTakesPriceTimesCountAndFillsThePackageOrShowsNotEnough()
		{
			using (Game game = Hall(100))
			{
				// Item 10 with two Adds is a count of 3, and 100 gold minus 90 leaves 10, so the
				// price is 30 each.
				game.Do("click ShopButton", "wait 0.1", "click ItemPanel/10", "click BuyItemDialog/Add", "click BuyItemDialog/Add", "click BuyItemDialog/Buy");
				Assert.Equal(10, Gold);
				Assert.Equal("10", Label(game, "Header/Gold"));
				Assert.Equal(3, PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.CHANGE, PlayerPropMgr.EPropType.GAME, 1));
				Assert.True(game.Find<Transform>("BuySuccessDialog") != null);

				// Item 11 costs 40, more than the 10 left, so NotEnoughGold appears and neither
				// gold nor stock changes.
				game.Do("wait 1.2", "click ItemPanel/11", "click BuyItemDialog/Buy");
				Assert.True(game.Find<Transform>("NotEnoughGold") != null);
				Assert.Equal(10, Gold);
				Assert.Equal(0, PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.MAGIC, PlayerPropMgr.EPropType.GAME, 1));

				game.Do("click NotEnoughGold/Back", "click ItemPanel/7");
				// The count stays between 0 and 10: twelve Adds stop at 10 and twelve Reduces stop
				// at 0.
				for (int i = 0; i < 12; i++) game.Do("click BuyItemDialog/Add");
				Assert.Equal("10", Label(game, "BuyItemDialog/countLabel"));
				for (int i = 0; i < 12; i++) game.Do("click BuyItemDialog/Reduce");
				Assert.Equal("0", Label(game, "BuyItemDialog/countLabel"));
			}
		}

		[Fact]
		public void APropFromTheBackpackCostsItsDiamondsOrShowsTheDeficiency()
		{
			using (Game game = Hall(0, 6))
			{
				// The backpack prop costs 5 of the 6 diamonds, leaving 1 in memory, in the
				// currency save and in the header; Prop1 then shows the purchase effect and a
				// count of 1.
				game.Do("click Levels/1", "wait 0.5", "click Props/Prop1", "wait 0.5");
				Assert.Equal("5", Label(game, "BuyProp/Price"));
				game.Do("click BuyProp/Buy", "wait 0.5");
				Assert.Equal(1, PlayerInfo.GetInstence().GetCurrency());
				Assert.Contains("\"diamond\":1", PlayerPrefs.GetString("currency"));
				Assert.Equal("1", Label(game, "Header/Diamond"));
				Assert.True(game.Find<Transform>("Prop1/efc_18_ui_goumaidaoju(Clone)") != null);
				Assert.Equal(1, PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.HAMMER, 1));
				Assert.Equal("1", Label(game, "Props/Prop1/NumBg/Num"));

				// With 1 diamond left, buying Prop2 opens DiamondDeficiency, hides the buy window
				// and spends nothing.
				game.Do("click Props/Prop2", "wait 0.5", "click BuyProp/Buy");
				Assert.True(game.Find<Transform>("Panels/DiamondDeficiency") != null);
				Assert.False(game.Find<Transform>("Panels").Find("BuyPropsWindow").gameObject.activeSelf);
				Assert.Equal(1, PlayerInfo.GetInstence().GetCurrency());
			}
		}

		/// <summary>The buy-gold panel from the shop, a click on a real-money pack, frames for the billing's answer.</summary>
		static void BuyPack(Game game, string pack)
		{
			// Opens the buy-gold panel only when it is not already open, so a second call goes
			// straight to the pack click.
			if (GameObject.Find("BuyGold(Clone)") == null) game.Do("click ShopButton", "wait 0.1", "click ShopList/BuyGoldButton", "wait 0.1");
			game.Do("click " + pack, "wait 0.2");
		}

		[Fact]
		public void AnUnpaidGoldPackGivesNothingReportsNothingAndTheNextCanStart()
		{
			using (Game game = Hall(10))
			{
				// With the default status, the answer is logged with |2: gold stays at 10, the
				// first-recharge flag stays off, neither report request is logged, and Pack2 can
				// still start after Pack1.
				BuyPack(game, "Pack1");
				Assert.Contains("BillingResult=3000000101|2", game.Log.ToString());
				Assert.Equal(10, Gold);
				BuyPack(game, "Pack2");
				game.Do("wait 1");
				Assert.Contains("BillingResult=3000000201|2", game.Log.ToString());
				Assert.Equal(10, Gold);
				Assert.False(FirstRecharge.HasFirstRecharge);
				Assert.DoesNotContain("request 0014", game.Log.ToString());
				Assert.DoesNotContain("request 0016", game.Log.ToString());
			}
		}

		[Fact]
		public void APaidGoldPackWithItsCodeGivesTheGoldOnceAndReportsIt()
		{
			// Serve runs the local server, so the paid report gets its two responses.
			using (Server s = Game.Serve())
			using (Game game = Hall(10))
			{
				// Status 1 makes the stub answer paid: Pack1 gives 60 gold (10 becomes 70) and
				// adds 6 to TotalCostRMB.
				CmBillingAndroid.Status = "1";
				BuyPack(game, "Pack1");
				Assert.Equal(70, Gold);
				Assert.True(FirstRecharge.HasFirstRecharge);
				Assert.Equal(6, BuyCtrl.TotalCostRMB);
				// Waits for both server responses, then checks that gold is still 70, so handling
				// the report does not give the gold a second time.
				game.Until(() => game.Log.ToString().Contains("cmd id is : " + NetMsgDefine.RESPONSE_SERVER_PRODUCE)
					&& game.Log.ToString().Contains("cmd id is : " + NetMsgDefine.RESPONSE_PLAYER_PAID));
				game.Do("wait 1");
				Assert.Equal(70, Gold);
			}
		}

		[Fact]
		public void APaidAnswerWithAnotherCodeGivesNothing()
		{
			using (Game game = Hall(10))
			{
				CmBillingAndroid.Status = "1";
				game.Do("click ShopButton", "wait 0.1", "click ShopList/BuyGoldButton", "wait 0.1");
				// Starts pack 1's payment directly, then sets the model's code to the one Pack2
				// logged; the answer still carries pack 1's code, with |1, and gold stays at 10.
				BuyGameGoldRMB.instance.PayManager(1);
				ZendeLix.DataManager.Instance.GetModel<ModelBuyId>(158, 1).CodeId = "3000000201";
				game.Do("wait 0.2");
				Assert.Contains("BillingResult=3000000101|1", game.Log.ToString());
				Assert.Equal(10, Gold);
				Assert.False(FirstRecharge.HasFirstRecharge);
			}
		}

		public void Dispose()
		{
			// Puts the stub back to the unpaid status that the other tests expect.
			CmBillingAndroid.Status = "2";
		}
	}
}
