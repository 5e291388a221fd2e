extern alias server;
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	/// <summary>Sign-in, make-up sign-in, the day tooltip, exchange codes, the lottery wheel, activities (through the server stand-in).</summary>
	public class SignTests : IDisposable
	{
		readonly Server m_Server;

		/// <summary>
		/// A fresh server per test, so sign-ins recorded by one test don't reach another.
		/// </summary>
		public SignTests()
		{
			m_Server = Game.Serve();
		}

		public void Dispose()
		{
			m_Server.Dispose();
		}

		/// <summary>The hall of player "p1"; signedDaysAgo: past sign-ins on record (client save and server).</summary>
		Game Hall(params int[] signedDaysAgo)
		{
			Game game = new Game(null, g =>
			{
				PlayerPrefs.SetString("UserID", "p1");
				// The client's count is kept equal to the server's record of past sign-ins.
				if (signedDaysAgo.Length > 0) PlayerPrefs.SetInt("signedNum", signedDaysAgo.Length);
			});
			// Dates relative to today, so d = 1 is yesterday.
			foreach (int d in signedDaysAgo) m_Server.SignedOn("p1", DateTime.Today.AddDays(-d));
			game.ToHall();
			game.Do("wait 0.4", "click SignButton", "wait 0.2");
			return game;
		}

		static bool Shown(string path) { return GameObject.Find(path) != null; }

		[Fact]
		public void SigningTicksTodayGivesDayOneAndTheButtonThenTakesNoClick()
		{
			using (Game game = Hall())
			{
				game.Do("click Dialog/SignButton");
				game.Until(() => Shown("SignSuccess(Clone)"));
				// Icon 01 marks a signed day and 02 an unsigned one.
				Assert.Equal("qd_icon_01", game.Find<UISprite>("Days/Day1").spriteName);
				Assert.Equal("qd_icon_02", game.Find<UISprite>("Days/Day2").spriteName);
				Assert.Equal("已签到", game.Find<UILabel>("SignButton/Label").text);
				Assert.Equal(100, PlayerPropMgr.Instance.Silver);
				game.Do("click Dialog/SignButton", "wait 0.5");
				// A second click shows not even the repeat panel, and gives nothing.
				Assert.False(Shown("RepeatSign(Clone)"));
				Assert.Equal(100, PlayerPropMgr.Instance.Silver);
			}
		}

		[Fact]
		public void TodaySignedOnTheServerIsRefusedAndGivesNothing()
		{
			// Today is on the server's record, so the server refuses the sign-in even when the
			// client allows it.
			using (Game game = Hall(0))
			{
				game.Do("click Dialog/SignButton");
				game.Until(() => Shown("RepeatSign(Clone)"));
				game.Do("wait 0.5");
				Assert.Equal(0, PlayerPropMgr.Instance.Silver);
			}
		}

		[Fact]
		public void DayFourGivesItsChangePropWithItsOwnCount()
		{
			using (Game game = Hall(1, 2, 3))
			{
				game.Do("click Dialog/SignButton");
				// Today is the fourth day after three past sign-ins; day four's silver is 160.
				game.Until(() => PlayerPropMgr.Instance.Silver == 160);
				Assert.Equal(1, PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.CHANGE, PlayerPropMgr.EPropType.GAME, 1));
			}
		}

		[Fact]
		public void MakeUpSignInWithNoMissedDayCostsNothing()
		{
			using (Game game = Hall())
			{
				game.Do("click Dialog/SignButton");
				game.Until(() => Shown("SignSuccess(Clone)"));
				PlayerPropMgr.Instance.Gold = 15;
				game.Do("click AddSign");
				// With no missed day, the repeat panel shows and the gold is kept.
				game.Until(() => Shown("ReplevinRepeat(Clone)"));
				Assert.Equal(15, PlayerPropMgr.Instance.Gold);
				Assert.Equal("qd_icon_02", game.Find<UISprite>("Days/Day2").spriteName);
			}
		}

		[Fact]
		public void MakeUpSignInNeedsTenGoldAndThenSignsAMissedDay()
		{
			// Yesterday is missing after a sign-in two days ago, so there is a day to make up.
			using (Game game = Hall(2))
			{
				game.Do("click Dialog/SignButton");
				game.Until(() => Shown("SignSuccess(Clone)"));
				game.Do("click AddSign");
				// 0 gold is below the make-up price.
				Assert.True(Shown("ReplevinNoMoney(Clone)"));
				PlayerPropMgr.Instance.Gold = 15;
				game.Do("click AddSign");
				// Make-up costs 10: 15 - 10 = 5.
				game.Until(() => PlayerPropMgr.Instance.Gold == 5);
				Assert.Equal("qd_icon_01", game.Find<UISprite>("Days/Day3").spriteName);
				// Today's and the made-up sign-in together; day one gives 100 and day four 160.
				Assert.Equal(120 + 140, PlayerPropMgr.Instance.Silver);
			}
		}

		[Fact]
		public void ADayCellsTooltipListsThatDaysRewards()
		{
			using (Game game = Hall())
			{
				game.Do("click Days/Day6");
				Assert.Equal("再签到6天可以领取", game.Find<UILabel>("RewardsTip(Clone)/TipLabel").text);
				Assert.Equal(new[] { "zjm_icon_01 X5", "zjm_icon_03 X200", "dj_icon_05 X1", "djml_icon_12 X1" }, new[] { 1, 2, 3, 4 }.Select(i =>
					game.Find<UISprite>("RewardsTip(Clone)/SignRewardsSmallLogo" + i).spriteName + " " + game.Find<UILabel>("RewardsTip(Clone)/Label_RewardNumber" + i).text));
				// Day 6 lists exactly four rewards.
				Assert.False(Shown("RewardsTip(Clone)/Label_RewardNumber5"));
			}
		}

		[Fact]
		public void AnExchangeCodeGivesItsItemsOnceAndUnknownCodesNothing()
		{
			using (Game game = Hall())
			{
				game.Do("click PrizeButton", "type Prize(Clone)/Input WELCOME", "click Prize(Clone)/SendButton");
				game.Until(() => Shown("PrizeOk(Clone)"));
				game.Do("wait 0.1");
				Assert.Equal(new[] { "银币 x 100", "金币 x 10" }, new[] { 0, 1 }.Select(i => GameObject.Find("PrizeOk(Clone)/Grid").transform.GetChild(i).Find("label").GetComponent<UILabel>().text));
				Assert.Equal(10, PlayerPropMgr.Instance.Gold);
				Assert.Equal("10", game.Find<UILabel>("Header/Gold").text);
				Assert.Equal(100, PlayerPropMgr.Instance.Silver);
				// The wait lets the success panel go before the repeat tries.
				game.Do("click PrizeOk(Clone)/OkButton", "wait 2");
				foreach (var (code, error) in new[] { ("WELCOME", "您不能重复领取此类奖励！"), ("NOSUCHCODE", "您的兑换码无效！") })
				{
					game.Do("click PrizeButton", "type Prize(Clone)/Input " + code, "click Prize(Clone)/SendButton");
					game.Until(() => Shown("Camera/JoinNetTip(Clone)/LabelTip"));
					Assert.Equal(error, game.Find<UILabel>("Camera/JoinNetTip(Clone)/LabelTip").text);
					// One tip at a time; the wait after closing lets each round start without one.
					Assert.Single(Camera.main.GetComponentsInChildren<SelfDestroy>());
					game.Do("click Prize(Clone)/CloseButton", "wait 2");
				}
				Assert.Equal(10, PlayerPropMgr.Instance.Gold);
				Assert.Equal(100, PlayerPropMgr.Instance.Silver);
			}
		}

		[Fact]
		public void ACodeWithAnOutfitListsTheOutfitFirstThenItsItems()
		{
			using (Game game = Hall())
			{
				game.Do("click PrizeButton", "type Prize(Clone)/Input newyear", "click Prize(Clone)/SendButton");
				game.Until(() => Shown("PrizeOk(Clone)"));
				game.Do("wait 0.1");
				Transform grid = GameObject.Find("PrizeOk(Clone)/Grid").transform;
				// The outfit comes first in the grid, ahead of the items.
				Assert.Equal(new[] { "草莓套装 x 1", "金币 x 50" }, new[] { 0, 1 }.Select(i => grid.GetChild(i).Find("label").GetComponent<UILabel>().text));
				Assert.Equal(50, PlayerPropMgr.Instance.Gold);
			}
		}

		[Fact]
		public void TheWheelOpensAfterSixteenLevelsAndGivesTheServersPrize()
		{
			using (Game game = Hall())
			{
				game.Do("click LotteryButton");
				Assert.Equal("通过第16关后才能抽奖", game.Find<UILabel>("WordTip(Clone)/TipLbl").text);
				// Clearing levels 1 to 16 is what opens the wheel.
				for (int level = 1; level <= 16; level++) PlayerInfo.GetInstence().SetLevelStatus(level, eLevelStatus.cleared);
				game.Do("click LotteryButton");
				game.Until(() => Shown("Panel(Clone)/Times"));
				Assert.Equal("0", game.Find<UILabel>("Panel(Clone)/Times").text);
				game.Do("click Panel(Clone)/StartButton");
				game.Until(() => game.Find<UILabel>("Panel(Clone)/Times").text == "1");
				RunControl run = RunControl.Instance;
				// Eight 45-degree sectors counted against the rotation. For example, z = 90 gives
				// 270 / 45 = 6. Near z = 0, the result 8 wraps back to 0.
				int prize = (int)Math.Round((360 - run.wheel.localRotation.eulerAngles.z) % 360 / 45) % 8;
				Assert.Equal(ZendeLix.DataManager.Instance.GetModel<ModelShopItem>(123, run.prizeIds[prize]).Name + " x " + run.prizeCounts[prize], run.rewardLabel.text);
				// Gold and silver start at 0. Only ids 74 and 75 add to them, by the prize count.
				Assert.Equal(PlayerPropMgr.Instance.Gold + PlayerPropMgr.Instance.Silver, run.prizeIds[prize] == 74 || run.prizeIds[prize] == 75 ? run.prizeCounts[prize] : 0);
			}
		}

		[Fact]
		public void TheActivityTabsShowTheServersCountsAndAPageItsItems()
		{
			using (Game game = Hall(1))
			{
				game.Do("click SignUI(Clone)/Dialog/CloseButton", "click ActivityButton");
				// The count comes from the server. With one past sign-in it reads 2, and tab 1
				// shows nothing.
				game.Until(() => game.Find<UILabel>("Tag4/Buddle/Num").text == "2");
				Assert.Equal("", game.Find<UILabel>("Tag1/Buddle/Num").text);
				game.Do("click Tag4");
				game.Until(() => Shown("Pages/SevenDays/Item1"));
				Assert.Equal("2", game.Find<UILabel>("SevenDays/NowNum").text);
				// Item 1 needs 1 and Item 3 needs 3, against a count of 2.
				Assert.Equal("1 : 银币 x 100 可领取", game.Find<UILabel>("SevenDays/Item1").text);
				Assert.Equal("3 : 银币 x 200 未达成", game.Find<UILabel>("SevenDays/Item3").text);
				Assert.Equal(2, SevenDays.SDFetchCount);
				game.Do("click SevenDays/Item1/FetchButton");
				game.Until(() => PlayerPropMgr.Instance.Silver == 100);
				Assert.Equal("1 : 银币 x 100 已领取", game.Find<UILabel>("SevenDays/Item1").text);
			}
		}
	}
}
