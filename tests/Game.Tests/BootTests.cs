/*
 * Starts a fresh Game at the logo and steps it by game time. The tests check the path to the hall
 * through the start button, which loads assets under a slider, and through the login button, which
 * shows a loading screen with a tip. One test checks that the logo switches screens only once.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using ZendeLix;

namespace Game.Tests
{
	public class BootTests
	{
		[Fact]
		public void StartButtonLoadsAssetsWithAMovingSliderThenTheHall()
		{
			using (Game game = new Game())
			{
				Assert.Equal("Logo", game.Scene);
				game.Do("wait 4");
				Assert.Equal("StartGame", game.Scene);
				game.Do("click StartButton");
				Assert.Equal("LoadingAssets", game.Scene);
				List<float> seen = new List<float>();
				// Records the slider value on every frame spent in LoadingAssets, until the hall
				// is reached.
				game.Until(() =>
				{
					if (game.Scene == "LoadingAssets") seen.Add(game.Find<UISlider>("LoadAssets/slider").value);
					return game.Scene == "GameHall";
				});
				seen.RemoveAt(0); // before LoadAssets' first Update
				Assert.Contains(seen, v => v > 0 && v < 1);
				// Equal to its sorted copy, so the slider never moves back between frames.
				Assert.Equal(seen, seen.OrderBy(v => v));
				Assert.True(seen[seen.Count - 1] > seen[0]);
				Assert.NotNull(ItemTempDataManager.Instance.GetJsonAsset(ItemTempDataManager.ITEM_TEMP_DATA, "1"));
			}
		}

		[Fact]
		public void LoginButtonShowsTheLoadingScreenWithATipThenTheHall()
		{
			using (Game game = new Game())
			{
				// The short "wait 0.01" keeps the game on the Loading scene while the tip and
				// slider are read.
				game.Do("wait 4", "click LoginButton", "wait 0.01");
				Assert.Equal("Loading", game.Scene);
				string tip = game.Find<UILabel>("LoadingPanel/Tip").text;
				List<string> words = new List<string>();
				// The tip must be one of words 200 to 203 of table 101.
				for (int id = 200; id <= 203; id++) words.Add(DataManager.Instance.GetModel<ModelWords>(101, id).Chinese);
				Assert.Contains(tip, words);
				Assert.Equal(1f, game.Find<UISlider>("LoadingPanel/Slider").value);
				game.Until(() => game.Scene == "GameHall");
				game.Do("wait 0.1");
				Assert.IsType<GameHallScene>(ScreenManager.Instance.CurrScreen);
			}
		}

		[Fact]
		public void LogoAsksEveryFrameButTheSwitchRunsOnce()
		{
			using (Game game = new Game())
			{
				game.Do("wait 4");
				// "hall screen start" must appear in the log exactly once, although the logo runs
				// for 4 game seconds.
				Assert.Equal(1, CountOf(game.Log.ToString(), "hall screen start"));
			}
		}

		static int CountOf(string s, string part)
		{
			int n = 0;
			// Each search restarts one character after the last hit, so overlapping hits count:
			// "aa" in "aaa" gives 2.
			for (int i = s.IndexOf(part); i >= 0; i = s.IndexOf(part, i + 1)) n++;
			return n;
		}
	}
}
