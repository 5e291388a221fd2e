/*
 * Tests power: the cost of a level start, regain over time across restarts, power panel purchases,
 * free power from the server's time, and star-locked levels. SetPower writes the saved power JSON
 * with a lastTime some minutes back, so the next read works out the regain. Saved reads that JSON
 * back. Facts that span a restart copy PlayerPrefs.json out of DataPath. They copy it back through
 * the callback that Hall passes to Game before the new game starts.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	public class PowerTests
	{
		/// <summary>
		/// Starts a Game at its default scene, running beforeStart first, and goes to the hall.
		/// </summary>
		static Game Hall(Action<Game> beforeStart = null) { return new Game(null, beforeStart).ToHall(); }

		static void SetPower(int power, double minutesAgo)
		{
			// lastTime uses DateTime's default ToString in the current culture.
			PlayerPrefs.SetString("power", "{\"PowerValue\":" + power + ",\"lastTime\":\"" + DateTime.Now.AddMinutes(-minutesAgo) + "\"}");
		}

		static Power Saved()
		{
			Power p = new Power();
			p.LoadJson(PlayerPrefs.GetString("power"));
			return p;
		}

		[Fact]
		public void ALevelStartSpendsPowerAndAnIntervalLaterTheHallShowsOneMoreAfterARestart()
		{
			string saved = Path.GetTempFileName();
			using (Game game = Hall())
			{
				game.Do("click Levels/1", "click StartButton");
				Assert.Equal(25, PlayerInfo.GetInstence().GetPower());
				// Saved power is set to 25 with lastTime 10.5 minutes back. At one point per ten
				// minutes this gives 26, with about 9.5 minutes until the next point.
				SetPower(25, 10.5);
				File.Copy(Path.Combine(game.DataPath, "PlayerPrefs.json"), saved, true);
			}
			for (int run = 0; run < 2; run++)
				using (Game game = Hall(g => File.Copy(saved, Path.Combine(g.DataPath, "PlayerPrefs.json"))))
				{
					Assert.Equal("26", game.Find<UILabel>("Header/Power/Icon/Value").text);
					// The second run starts from the file saved by the first, so the same point
					// must not be granted twice: the value stays 26, with 9 to 9.6 minutes left.
					Assert.InRange(TimeSpan.ParseExact(game.Find<UILabel>("Header/Power/Time").text, @"mm\:ss", null).TotalMinutes, 9, 9.6);
					File.Copy(Path.Combine(game.DataPath, "PlayerPrefs.json"), saved, true);
				}
		}

		[Fact]
		public void ThePowerPanelUsesABottleInStockElseBuysOneAndRefillsForSixGoldAPoint()
		{
			using (Game game = Hall(g => { SetPower(0, 0); PlayerPrefs.SetString("JSMoney", "{\"gold\":250,\"silver\":0}"); }))
			{
				// With 0 power and 250 gold, Bottle1 spends 10 gold (250 to 240), and the bottle
				// then shows as in stock.
				game.Do("click Levels/1", "click StartButton", "wait 0.1", "click PowerPanel(Clone)/Bottle1", "wait 0.1");
				Assert.Equal(240, PlayerPropMgr.Instance.Gold);
				Assert.Equal("使用+1", game.Find<UILabel>("PowerPanel(Clone)/Prop0").text);
				game.Do("click PowerPanel(Clone)/Bottle1", "wait 0.1");
				// Using the bottle gives 1/30. A full refill costs 29 missing points times 6 gold,
				// which is 174.
				Assert.Equal("174补满体力", game.Find<UILabel>("PowerPanel(Clone)/BuyStrength").text);
				Assert.Equal("1/30", game.Find<UILabel>("PowerPanel(Clone)/StrengthValue").text);
				game.Do("click PowerPanel(Clone)/BuyStrength", "wait 0.1");
				// 240 - 174 = 66.
				Assert.Equal(66, PlayerPropMgr.Instance.Gold);
				Assert.Equal("30/30", game.Find<UILabel>("PowerPanel(Clone)/StrengthValue").text);
				game.Do("click PowerPanel(Clone)/Bottle30", "wait 0.1");
				// Bottle30 is refused with the lack-gold tip, and gold stays at 66.
				Assert.Equal("金币不足", game.Find<UILabel>("LackGold(Clone)/TipLbl").text);
				Assert.Equal(66, PlayerPropMgr.Instance.Gold);
			}
		}

		[Fact]
		public void TheServersTimeGivesFreePowerSoALevelStartCostsNothing()
		{
			using (Server s = Game.Serve())
			using (Game game = Hall())
			{
				// After Finshi, Until waits for GetFreeNum to turn positive. The timer then reads
				// close to 30 minutes.
				PowerFree.instance.Finshi();
				game.Until(() => PowerFree.instance.GetFreeNum > 0);
				game.Do("wait 1");
				Assert.InRange(TimeSpan.Parse(game.Find<UILabel>("Header/Power/Time").text).TotalMinutes, 29.9, 30);
				game.Do("click Levels/1", "click StartButton", "wait 0.1");
				Assert.Equal("Loading", game.Scene);
				Assert.Equal(30, PlayerInfo.GetInstence().GetPower());
				// Setting FREE_END to one millisecond before now ends the free period, so
				// GetFreeNum drops to 0.
				PlayerPrefs.SetString(PowerFree.FREE_END, (DateTimeOffset.Now.ToUnixTimeMilliseconds() - 1).ToString());
				Assert.Equal(0, PowerFree.instance.GetFreeNum);
			}
		}

		[Fact]
		public void AStarLockedLevelStaysLockedWhenPaymentIsUnpaidAndOpensWithEnoughStars()
		{
			string saved = Path.GetTempFileName();
			using (Game game = Hall())
			{
				for (int i = 1; i <= 6; i++) PlayerInfo.GetInstence().SetLevelStatus(i, eLevelStatus.cleared);
				for (int i = 1; i <= 3; i++) PlayerInfo.GetInstence().GetPlayerLevelInfo(i).StarNumbers = 3;
				PlayerInfo.GetInstence().SetLevelStatus(7, eLevelStatus.opening_unlocking);
				game.Do("click Levels/7", "wait 0.1");
				// Levels 1 to 3 have 3 stars each, giving 9 of the 18 needed: the label reads 9 /
				// 18 and the slider 0.5.
				Assert.Equal("9 / 18", game.Find<UILabel>("LevelLock(Clone)/uiLabel").text);
				Assert.Equal(0.5f, game.Find<UISlider>("LevelLock(Clone)/uiSlider").value);
				// With payment at its default status, the unlock fails, is logged, and level 7
				// stays in opening_unlocking.
				game.Do("click LevelLock(Clone)/BuyBtn", "wait 0.5");
				Assert.Contains("支付 解锁 失败！", game.Log.ToString());
				Assert.Equal((int)eLevelStatus.opening_unlocking, PlayerInfo.GetInstence().GetPlayerLevelInfo(7).PlayLevelStatus);
				for (int i = 4; i <= 6; i++) PlayerInfo.GetInstence().GetPlayerLevelInfo(i).StarNumbers = 3;
				PlayerInfo.GetInstence().SavePlayerJason();
				File.Copy(Path.Combine(game.DataPath, "PlayerPrefs.json"), saved, true);
			}
			using (Game game = Hall(g => File.Copy(saved, Path.Combine(g.DataPath, "PlayerPrefs.json"))))
			{
				// Levels 1 to 6 now give 18 stars, so after the restart level 7 is open and
				// clicking it opens the ready dialog.
				Assert.Equal((int)eLevelStatus.opening, PlayerInfo.GetInstence().GetPlayerLevelInfo(7).PlayLevelStatus);
				game.Do("click Levels/7", "wait 0.1");
				Assert.NotNull(GameObject.Find("Panel-levelReadyDialog(Clone)"));
			}
		}

		[Fact]
		public void APaidUnlockOpensTheStarLockedLevel()
		{
			// Status 1 makes the unlock payment succeed. The finally block puts 2 back for the
			// tests that follow.
			CmBillingAndroid.Status = "1";
			try
			{
				using (Game game = Hall())
				{
					PlayerInfo.GetInstence().SetLevelStatus(7, eLevelStatus.opening_unlocking);
					game.Find<LevelPointController>("Levels/7").UpdataSpecialUI();
					Assert.True(game.Find<LevelPointController>("Levels/7").m_gLock.activeSelf);
					game.Do("click Levels/7", "click LevelLock(Clone)/BuyBtn", "wait 0.5");
					Assert.Equal((int)eLevelStatus.opening, PlayerInfo.GetInstence().GetPlayerLevelInfo(7).PlayLevelStatus);
					Assert.False(game.Find<LevelPointController>("Levels/7").m_gLock.activeSelf);
				}
			}
			finally { CmBillingAndroid.Status = "2"; }
		}

		[Fact]
		public void RegainIsOnePointPerTenMinutesCountedOnceAndCapped()
		{
			using (Game game = Hall())
			{
				// Power 10 set 25 minutes back gives two points, for 12, with 5 minutes until the
				// next point.
				SetPower(10, 25);
				IDictionary<string, object> first = PlayerInfo.GetInstence().GetPowerAbout();
				Assert.Equal(12, (int)first["strengthValue"]);
				// A second read still gives 12, so elapsed time is counted only once.
				Assert.Equal(12, (int)PlayerInfo.GetInstence().GetPowerAbout()["strengthValue"]);
				Assert.InRange(((TimeSpan)first["remainingTime"]).TotalMinutes, 4.9, 5);
				// 28 plus three points for 35 minutes would be 31. The value is capped at 30, and
				// the capped value is what gets saved.
				SetPower(28, 35);
				Assert.Equal(30, (int)PlayerInfo.GetInstence().GetPowerAbout()["strengthValue"]);
				Assert.Equal(30, Saved().PowerValue);
			}
		}

	}
}
