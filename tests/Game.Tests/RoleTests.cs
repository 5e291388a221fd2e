/*
 * Checks the role and suit part of level 1's dialog in the hall: switching roles with left and
 * right, buying suits and roles with gold, keeping what was bought in the save, and the bonuses
 * the chosen suit brings into a level. Each test seeds money, and a role save when needed, into
 * PlayerPrefs before the game starts, opens the dialog, and then reads labels, RoleManager and the
 * saved strings.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RoleTests
	{
		/// <summary>The hall with the level dialog (and its role part) open.</summary>
		static Game Dialog(string gold, string role1 = null)
		{
			// Gold is seeded into the JSMoney save and silver is fixed at 6; role1 is written only
			// when it is given.
			Game game = new Game(null, g =>
			{
				PlayerPrefs.SetString("JSMoney", "{\"gold\":" + gold + ",\"silver\":6}");
				if (role1 != null) PlayerPrefs.SetString("role1", role1);
			});
			game.ToHall();
			game.Do("click Levels/1", "wait 0.1");
			return game;
		}

		/// <summary>
		/// Reads the status label of the SuitN item, which tells owned, buyable or not-for-sale
		/// suits apart.
		/// </summary>
		static string State(Game game, int suit) { return game.Find<SuitItem>("Suit" + suit).GetComponentInChildren<UILabel>().text; }

		[Fact]
		public void LeftAndRightSwitchTheRoleAndItsSuitsShowTheirBuyState()
		{
			using (Game game = Dialog("0"))
			{
				Assert.Equal("小厨师", game.Find<UILabel>("RoleGrid/startSuit(Clone)/NameLbl").text);
				// With no save for it, role 1 lists suits 1 to 3 with only the first one owned;
				// role 2 lists suits 4 and 5.
				Assert.Equal(new[] { "已拥有", "购买", "购买" }, new[] { State(game, 1), State(game, 2), State(game, 3) });
				game.Do("click RoleRight", "wait 0.1");
				Assert.Equal("小女仆", game.Find<UILabel>("RoleGrid/startSuit(Clone)/NameLbl").text);
				Assert.Equal(new[] { "已拥有", "非卖品" }, new[] { State(game, 4), State(game, 5) });
				game.Do("click RoleLeft", "wait 0.1");
				Assert.Equal(1, RoleManager.Instance.CurRoleId);
				Assert.Equal("小厨师", game.Find<UILabel>("RoleGrid/startSuit(Clone)/NameLbl").text);
			}
		}

		[Fact]
		public void BuyingASuitSpendsItsPriceAndIsSavedAndTooLittleMoneyShowsTheFailPanel()
		{
			// A temp file carries the first game's prefs into the second game.
			string saved = Path.GetTempFileName();
			using (Game game = Dialog("345"))
			{
				game.Do("click Suit2/suitItemBtn0(Clone)", "wait 0.1");
				// Suit 2 costs 300, so 345 gold leaves 45; suit 3 then fails for lack of gold, and
				// silver stays at 6.
				Assert.Equal("300", game.Find<UILabel>("BuySuitUI/MoneyLbl").text);
				game.Do("click BuySuitUI/BuyObj", "wait 0.1");
				Assert.Equal(45, PlayerPropMgr.Instance.Gold);
				Assert.Equal("已拥有", State(game, 2));
				Assert.Equal("购买成功", game.Find<UILabel>("BuyResult/Success").text);
				game.Do("click Suit3/suitItemBtn0(Clone)", "wait 0.1", "click BuySuitUI/BuyObj", "wait 0.1");
				Assert.NotNull(GameObject.Find("BuyResult/Fail"));
				Assert.Equal(6, PlayerPropMgr.Instance.Silver);
				Assert.Equal("购买", State(game, 3));
				File.Copy(Path.Combine(game.DataPath, "PlayerPrefs.json"), saved, true);
			}
			// The second game starts from the copied prefs file, so owning suit 2 and having 45
			// gold can only come from the save.
			using (Game game = new Game(null, g => File.Copy(saved, Path.Combine(g.DataPath, "PlayerPrefs.json"))))
			{
				game.ToHall();
				game.Do("click Levels/1", "wait 0.1");
				Assert.Equal("已拥有", State(game, 2));
				Assert.Equal(45, PlayerPropMgr.Instance.Gold);
			}
		}

		[Fact]
		public void TheSelectedSuitGivesItsStartPropAndItsBonusesInTheLevel()
		{
			using (Game game = Dialog("0", "1#1#1-2-"))
			{
				// After Start the scene is Loading, suit 2 is the current property and start-prop
				// flag 0 is set.
				game.Do("click Suit2", "wait 0.1", "click StartButton", "wait 0.1");
				Assert.Equal("Loading", game.Scene);
				Assert.Equal(2, RoleManager.Instance.CurGameRole.CurProperty.ID);
				Assert.True(GamePropsCtrl.clothPorpArray[0]);
				// A fresh GameRoleCtrl applies the current suit: 100 points give 110, a win gives
				// 5 gold, and GetSilverCoin(50) returns 0.
				GameRoleCtrl role = new GameObject("Role").AddComponent<GameRoleCtrl>();
				Assert.Equal(110, role.GetScore(100));
				Assert.Equal(5, role.GetWinGold());
				Assert.Equal(0, role.GetSilverCoin(50));
			}
		}

		[Fact]
		public void StartingWithARoleNotOwnedOpensTheBuyRoleDialogAndBuyingOwnsIt()
		{
			using (Game game = Dialog("600"))
			{
				// Role 2 is not owned, so Start opens the buy dialog at 500 gold and the game
				// stays in the hall.
				game.Do("click RoleRight", "wait 0.1", "click StartButton", "wait 0.1");
				Assert.Equal("500", game.Find<UILabel>("BuyRole(Clone)/GoldNum").text);
				Assert.Equal("GameHall", game.Scene);
				// Buying it takes 600 gold down to 100 and writes the role2 save; Start then goes
				// on to Loading.
				game.Do("click BuyRole(Clone)/OKButton", "wait 0.1");
				Assert.Equal(100, PlayerPropMgr.Instance.Gold);
				Assert.Equal("2#1#4-", PlayerPrefs.GetString("role2"));
				game.Do("click StartButton", "wait 0.1");
				Assert.Equal("Loading", game.Scene);
			}
		}

		[Fact]
		public void AnUnlockedSuitGoesToTheRoleThatWearsItAndIsSaved()
		{
			using (Game game = Dialog("0"))
			{
				// After UnLockSuit(5), RoleManager reports suit 5 as owned while RoleSuits[1] does
				// not have it, and the role2 save line now holds suit 5.
				Assert.False(RoleManager.Instance.HaveSuit(5));
				RoleManager.Instance.UnLockSuit(5);
				Assert.True(RoleManager.Instance.HaveSuit(5));
				Assert.False(RoleManager.Instance.RoleSuits[1].HaveSuit(5));
				Assert.Equal("2#0#4-5-", PlayerPrefs.GetString("role2"));
			}
		}
	}
}
