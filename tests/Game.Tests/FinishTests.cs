extern alias server;
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Server = server::GameServer.Server;

namespace Game.Tests
{
	public class FinishTests
	{
		/// <summary>From the hall, level 1 started and ended with the goal met (a won board) or not (lost), the given score and one step.</summary>
		static void Play(Game game, bool win, int score)
		{
			game.Do("click Levels/1", "click StartButton");
			// Waits up to 20 game seconds until the board is set up and every grid is normal, so
			// the board is not refilled while it is still settling.
			game.Until(() => game.Scene == "GameScene" && MainGameManager.instance != null && MainGameManager.instance.GameInitOk && MainGameManager.instance.MatchManager.AllGridNormal, 20);
			MainGameManager main = MainGameManager.instance;
			// Sets the collect goal's current value to 15 for a win and 0 for a loss.
			main.curLevelinfo.m_lWinconditions[eLevelWinCondition.collect_c1].mCurVelue = win ? 15 : 0;
			main.curLevelinfo.m_CountScore = score;
			// One step left, so the single drag below ends the game.
			main.curLevelinfo.m_countLevelLosevalue = 1;
			int[] pattern = { 2, 3, 5, 6 };
			MatchGameManager m = main.MatchManager;
			for (int i = 0; i < m.tableRow; i++)
				for (int j = 0; j < m.tableCol; j++)
				{
					GameItem gi = m.GetItemByPos(i, j);
					// Kinds follow a 2x2 parity pattern, for example (1,1) gives pattern[1*2+1]=6,
					// so no three neighbours match; only (0,0), (0,1) and (1,2) get kind 4, and
					// (1,2) moved to (0,2) makes a row of three.
					if (gi != null && gi.mItemStatus == eItemStatus.Normal) gi.Init((eItemKind)(i == 0 && j < 2 || i == 1 && j == 2 ? 4 : pattern[i % 2 * 2 + j % 2]), gi.mGrid);
				}
			game.Do("drag MainGame/Root/1_2 0 -40");
			// Up to 30 game seconds for the status to become wined or fail.
			game.Until(() => m.mGameStatus == (win ? eGameStatus.wined : eGameStatus.fail), 30);
		}

		[Fact]
		public void AWonLevelShowsItsPanelAddsTheRewardsSavesItAndNextMovesTheHeadToTheOpenedNextLevel()
		{
			using (Server s = Game.Serve())
			using (Game game = new Game().ToHall())
			{
				PlayerPropMgr props = PlayerPropMgr.Instance;
				// Values before the game, compared after the win.
				int silver = props.Silver, gold = props.Gold, power = PlayerInfo.GetInstence().GetPower();
				Play(game, true, 2000);
				game.Do("wait 3");
				Assert.Equal("1", game.Find<UILabel>("Succeed_Panel/Dialog/Level").text);
				Assert.True(int.Parse(game.Find<UILabel>("Succeed_Panel/Dialog/Score").text) >= 2000);
				int stars = GameBgUI.starLevel;
				// A score of 2000 must give 2 or 3 stars, and the panel must light as many star
				// objects.
				Assert.InRange(stars, 2, 3);
				Assert.Equal(stars, game.Find<Succeed>("Succeed_Panel").xingxing.Count(x => x.activeSelf));
				// a first win: silver twice the table's base (100) per star, power 3 or 5 (GameRoleCtrl's suit adds its own)
				PlayerPlayLevelInfo saved = PlayerInfo.GetInstence().GetPlayerLevelInfo(1);
				Assert.Equal((int)eLevelStatus.cleared, saved.PlayLevelStatus);
				Assert.Equal(stars, saved.StarNumbers);
				Assert.Equal(MainGameManager.instance.curLevelinfo.m_CountScore, saved.Score);
				// These are the same sums as the Theory rows for best 0: 1200 silver for 3 stars
				// and 600 for 2.
				int reward = stars == 3 ? 1200 : 600;
				Assert.Equal(silver + reward + GameRoleCtrl.Instance.GetSilverCoin(reward), props.Silver);
				Assert.Equal(gold + GameRoleCtrl.Instance.GetWinGold(), props.Gold);
				// Five power is spent at start and 5 or 3 comes back, plus the suit's share,
				// capped at 30. Starting from 30 with 3 stars and no suit bonus: 30-5+5=30.
				Assert.Equal(Math.Min(power - 5 + (stars == 3 ? 5 : 3) + GameRoleCtrl.Instance.GetRecoverBody(), 30), PlayerInfo.GetInstence().GetPower());
				// Waits until command 1033 is logged before reading the logged level result.
				game.Until(() => game.Log.ToString().Contains("cmd id is : 1033"));
				Assert.Contains("level info (win) : 1 star " + stars, game.Log.ToString());
				Assert.Contains("cmd id is : " + NetMsgDefine.RESPONSE_SERVER_PRODUCE, game.Log.ToString());

				game.Do("click Succeed_Panel/Dialog/Next");
				game.Until(() => game.Scene == "GameHall", 15);
				game.Do("wait 3");
				Assert.Equal((int)eLevelStatus.opening, PlayerInfo.GetInstence().GetPlayerLevelInfo(2).PlayLevelStatus);
				// After Next, the head stands at level 2's move position and level 2's icon shows
				// as open.
				Assert.Equal(MainPaperController.instance.GetOneLevelDetial(2).mPlayerMovepos, MainPaperController.instance.PlayerHeadObj.transform.localPosition);
				Assert.Equal("dt_guanka_kai", game.Find<UISprite>("Levels/2/spIcon").spriteName);
				Assert.True(GameHallSceneCtrl.Instance.m_gLevelRead.activeSelf);
				Assert.Equal(stars.ToString(), game.Find<UILabel>("Header/Star").text);
			}
		}

		[Fact]
		public void WinningALevelAgainWithFewerStarsKeepsTheBestAndGivesTheSmallerReward()
		{
			using (Server s = Game.Serve())
			using (Game game = new Game().ToHall())
			{
				PlayerPlayLevelInfo level = PlayerInfo.GetInstence().GetPlayerLevelInfo(1);
				level.PlayLevelStatus = (int)eLevelStatus.cleared;
				level.StarNumbers = 3;
				level.Score = 9000;
				// Level 1 already cleared with 3 stars and 9000 points, and level 2 open.
				PlayerInfo.GetInstence().SetLevelStatus(2, eLevelStatus.opening);
				// suit 3: 20% more silver and one more power, flown in over the panel
				RoleManager.Instance.CurGameRole.UnLockSuit(3);
				RoleManager.Instance.CurGameRole.SeleSuitId = 3;
				int silver = PlayerPropMgr.Instance.Silver, power = PlayerInfo.GetInstence().GetPower();
				// A score of 1000 gives 1 star (asserted below), fewer than the saved 3.
				Play(game, true, 1000);
				game.Until(() => PlayerPropMgr.Instance.Silver != silver);
				game.Do("wait 1");
				Assert.Equal(1, GameBgUI.starLevel);
				Assert.Equal(3, level.StarNumbers);
				Assert.Equal(9000, level.Score);
				// Best 3 and got 1 give 600, as in the Theory row, plus the suit's 20% (120),
				// which makes 720.
				Assert.Equal(silver + 720, PlayerPropMgr.Instance.Silver);
				// A replay with fewer stars returns no power, so only the suit's one comes back
				// after the 5 spent.
				Assert.Equal(power - 5 + 1, PlayerInfo.GetInstence().GetPower());
				Assert.NotNull(GameObject.Find("WinClothAnimation"));
				game.Do("wait 2");
				Assert.Equal("720", game.Find<UILabel>("Rewards/Silver/Value").text);
				Assert.Equal("1", game.Find<UILabel>("Rewards/Power/Value").text);
			}
		}

		[Fact]
		public void ALostLevelShowsTheDefeatPanelKeepsTheSaveAndRetryReopensItsDialogInTheHall()
		{
			using (Server s = Game.Serve())
			using (Game game = new Game().ToHall())
			{
				// The save text is taken before the game, to show a loss does not rewrite it.
				string save = PlayerPrefs.GetString("playerData");
				int silver = PlayerPropMgr.Instance.Silver;
				Play(game, false, 0);
				// the revive panel closed: the level ends lost
				MainGameManager.instance.StartCoroutine(MainGameManager.instance.GameFinishi(false));
				game.Do("wait 1");
				Assert.Equal("1", game.Find<UILabel>("Fail_Panel/Level").text);
				Assert.Equal(save, PlayerPrefs.GetString("playerData"));
				// 25 means the five spent at start are not returned on a loss.
				Assert.Equal(25, PlayerInfo.GetInstence().GetPower());
				Assert.Equal(silver, PlayerPropMgr.Instance.Silver);

				game.Do("click Fail_Panel/Again");
				game.Until(() => game.Scene == "GameHall", 15);
				// Right after the hall loads the level dialog is not there yet; 1.5 game seconds
				// later it is shown for level 1.
				Assert.Null(GameHallSceneCtrl.Instance.m_gLevelRead);
				game.Do("wait 1.5");
				Assert.True(GameHallSceneCtrl.Instance.m_gLevelRead.activeSelf);
				Assert.Equal(1, PlayerInfo.GetInstence().CurLevelInfo.LevelID);
				Assert.False(Fail.IsDownAgain);
			}
		}

		[Fact]
		public void BackInTheHallAStarLockedNextLevelOpensUnlockingWithItsLockPanel()
		{
			using (Game game = new Game().ToHall())
			{
				PlayerInfo p = PlayerInfo.GetInstence();
				// Levels 1-6 are cleared, with 6 current and the move-to-next status set, then
				// saved; reloading the hall plays out that move.
				for (int i = 1; i <= 6; i++) p.SetLevelStatus(i, eLevelStatus.cleared);
				p.SetCurLevel(6);
				p.info.MoveToNextStatus = (int)MoveLevelStatus.complete1_to_nextlevel;
				p.SavePlayerJason();
				ScreenManager.Instance.ChangeScreen(null, "GAMEHALL", "LOADING");
				game.Until(() => game.Scene == "GameHall", 15);
				game.Do("wait 3");
				// Level 7 becomes opening_unlocking with its lock panel, it becomes the current
				// level and the move status is reset to none.
				Assert.Equal((int)eLevelStatus.opening_unlocking, PlayerInfo.GetInstence().GetPlayerLevelInfo(7).PlayLevelStatus);
				Assert.Equal(7, PlayerInfo.GetInstence().info.CurentLevel);
				Assert.Equal((int)MoveLevelStatus.none, PlayerInfo.GetInstence().info.MoveToNextStatus);
				Assert.NotNull(GameObject.Find("LevelLock(Clone)"));
			}
		}

		/// <summary>The win rewards by the level's best stars before and this game's stars (table 161: level 1 gives 100 silver).</summary>
		[Theory]
		[InlineData(3, 1, 600, false, 0)]
		[InlineData(2, 3, 900, true, 2)]
		[InlineData(2, 2, 300, false, 0)]
		[InlineData(1, 3, 1100, true, 4)]
		[InlineData(1, 2, 300, true, 2)]
		[InlineData(1, 1, 100, false, 0)]
		[InlineData(0, 3, 1200, true, 5)]
		[InlineData(0, 2, 600, true, 3)]
		[InlineData(0, 1, 200, true, 1)]
		public void TheRewardDependsOnTheBestStarsBeforeAndTheStarsOfThisGame(int best, int got, int silver, bool power, int powerNum)
		{
			// The powerNum column follows 0, 1, 3 and 5 for 0 to 3 stars, as a gap: best 1 and got
			// 3 give 5-1=4, and no power is given when got is not above best.
			using (Level l = new Level(1))
			{
				PlayerInfo player = PlayerInfo.GetInstence();
				player.GetPlayerLevelInfo(1).StarNumbers = best;
				GameBgUI.starLevel = got;
				player.OnFinishOneLevel(true, got, 100);
				Assert.Equal(silver, player.rewardsSilverMoneyNum);
				Assert.Equal(power, player.strengthSend);
				Assert.Equal(powerNum, player.strengthNum);
				// The saved stars become the larger of before and now.
				Assert.Equal(Math.Max(best, got), player.GetPlayerLevelInfo(1).StarNumbers);
				// Lets what the finish started run inside the test; Dispose then asserts that the
				// engine raised no exceptions.
				l.Game.Do("wait 3");
			}
		}
	}
}
