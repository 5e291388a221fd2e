/*
 * Drives a running game through the Game and Level helpers by sending UI click, drag and wait
 * commands, then checks the match manager, the prop bar's counts and the save. The tests cover the
 * five bar props used from stock, a prop bought while none is in stock, the out-of-steps revive
 * panel, start props picked in the hall, a guided level and the per-level use limit. Most tests
 * build a Level, shape the board with Set, act through Game.Do, let the board come to rest with
 * Settle, and compare snapshots taken before and after.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The level's prop bar, the revive panel, the start props and the guide.</summary>
	public class PropsTests
	{
		/// <summary>
		/// Ids of the five bar props, given to Stocked in this order; the limit test shows that
		/// Tool1 uses id 8 and is counted in propsNum[0].
		/// </summary>
		static readonly int[] Tools = { 8, 6, 7, 10, 11 };

		/// <summary>A level with two of each bar prop in the save.</summary>
		static Level Stocked(int level = 1)
		{
			// The setup delegate puts two of each id into the save, so the bar already reads 2 in
			// every slot when the first test makes its first check.
			return new Level(level, () => { foreach (int id in Tools) PlayerPropMgr.Instance.AddPropItem(id, 2, PlayerPropMgr.EPropType.GAME); });
		}

		static string Board(Level l)
		{
			// Flattens the grid row by row into one string of item-kind numbers, so two snapshots
			// are equal only when the cells hold the same kinds in the same order; the tests use
			// this to see whether a prop changed the board.
			return string.Concat(l.Match.m_aGrids.SelectMany(r => r).Select(g => (int)g.mItem.mKind));
		}

		[Fact]
		public void EachPropInStockDoesItsWorkAndIsTakenFromStockAndCounted()
		{
			using (Level l = Stocked())
			{
				GamePropsCtrl bar = GamePropsCtrl.instance;
				Assert.Equal(new[] { 2, 2, 2, 2, 2 }, bar.propsNum);
				l.Set();
				string board = Board(l);
				// Tool1 needs no target cell: after a three-second wait and Settle, the board must
				// differ from the snapshot.
				l.Game.Do("click Camera/Props/Tool1", "wait 3");
				l.Settle();
				Assert.NotEqual(board, Board(l));

				l.Set();
				int destroyed = l.Destroyed;
				// Tool2 takes a cell click after it, and exactly one more piece must be counted as
				// destroyed.
				l.Game.Do("click Camera/Props/Tool2", "click MainGame/Root/4_4");
				l.Settle();
				Assert.Equal(destroyed + 1, l.Destroyed);

				// Tool3 needs no board input and leaves 25 steps; the swap check below expects the
				// same value.
				l.Game.Do("click Camera/Props/Tool3", "wait 2");
				Assert.Equal(25, l.Steps);

				l.Set();
				GameItem a = l.Match.GetItemByPos(4, 4);
				// Tool4 is followed by a drag, and the piece from (4,4) must end up at (4,5)
				// without spending a step, with the prop status back to none afterwards.
				l.Game.Do("click Camera/Props/Tool4");
				l.Drag(4, 4, 0, 1);
				Assert.Same(a, l.Match.GetItemByPos(4, 5));
				Assert.Equal(25, l.Steps);
				Assert.Equal(eMainGamePropStatus.none, l.Match.mCurGamePropStatus);

				// Tool5 on cell 2_2 must turn that piece into a striped one, either horizontal or
				// vertical.
				l.Game.Do("click Camera/Props/Tool5", "click MainGame/Root/2_2");
				Assert.Contains(l.Match.GetItemByPos(2, 2).mItemStatus, new[] { eItemStatus.HorizontalClear, eItemStatus.VerticalClear });

				// After one use of each prop, the stock counts and PropsButton.Limit both read 1
				// in every slot, and the Tool4 button's label shows the same count.
				Assert.Equal(new[] { 1, 1, 1, 1, 1 }, bar.propsNum);
				Assert.Equal(new[] { 1, 1, 1, 1, 1 }, PropsButton.Limit);
				Assert.Contains("Num \"1\"", l.Game.Do("show Camera/Props/Tool4"));
			}
		}

		[Fact]
		public void APropNotInStockAsksForTheRealMoneyPurchaseAndUnpaidGivesNothing()
		{
			using (Level l = new Level(1))
			{
				// No prop is in stock, so the click starts a billing request; the answer logged
				// with |2 must leave the count at 0 and no prop selected.
				l.Game.Do("click Camera/Props/Tool2", "wait 1");
				Assert.Contains("BillingResult=3000000601|2", l.Game.Log.ToString());
				Assert.Contains("游戏中 购买 道具 失败", l.Game.Log.ToString());
				Assert.Equal(0, GamePropsCtrl.instance.propsNum[1]);
				Assert.Equal(eMainGamePropStatus.none, l.Match.mCurGamePropStatus);
			}
		}

		[Fact]
		public void OutOfStepsTheReviveCountsDownContinueIsUnpaidAndTheTimeOutLosesTheLevel()
		{
			using (Level l = new Level(1))
			{
				// With one step left, the single drag below spends the last step and brings up the
				// revive panel.
				l.Main.curLevelinfo.m_countLevelLosevalue = 1;
				// Three pieces of kind 4 are placed so that dragging 1_2 forms a match.
				l.Set("0,0=4 0,1=4 1,2=4");
				l.Game.Do("drag MainGame/Root/1_2 0 -40");
				l.Game.Until(() => GameObject.Find("Camera/Fuzzy/Bg/Prop(Clone)") != null);
				Assert.Contains("步数用完了", l.Game.Do("show Camera/Fuzzy/Bg/Prop(Clone)/Text"));
				// The 2.1-second wait lets the countdown advance before its digit sprite is read.
				l.Game.Do("wait 2.1");
				Assert.Equal("shuzi_guanka_08", l.Game.Find<UISprite>("Camera/Fuzzy/Bg/Prop(Clone)/Time/Num").spriteName);
				// Continue starts a paid revive, which gets the |2 answer: steps stay at 0 and the
				// level has not finished yet.
				l.Game.Do("click Camera/Fuzzy/Bg/Prop(Clone)/BG/OKSprite", "wait 1");
				Assert.Contains("BillingResult=3000001201|2", l.Game.Log.ToString());
				Assert.Equal(0, l.Steps);
				Assert.DoesNotContain("game finishi", l.Game.Log.ToString());
				// Nine more seconds let the countdown run out; the panel closes and the log shows
				// the game finished as lost.
				l.Game.Do("wait 9");
				Assert.True(GameObject.Find("Camera/Fuzzy/Bg/Prop(Clone)") == null);
				Assert.Contains("game finishiFalse", l.Game.Log.ToString());
				Assert.Equal(0, l.Steps);
			}
		}

		[Fact]
		public void StartPropsPickedBeforeTheLevelAreUsedInTheTemppropStatusThenTheGameGoesNormal()
		{
			// The role1 save string is written before the game starts, and Suit2 is then picked in
			// level 1's dialog.
			using (Game game = new Game(null, g => PlayerPrefs.SetString("role1", "1#1#1-2-")))
			{
				game.ToHall();
				game.Do("click Levels/1", "wait 0.1", "click Suit2", "wait 0.1", "click StartButton");
				// The level first enters the tempprop status with the level's own 20 steps; once
				// GameInitOk is set, the status is normal, steps are 23 and all three start-prop
				// flags are cleared.
				game.Until(() => MainGameManager.instance != null && MainGameManager.instance.MatchManager.mGameStatus == eGameStatus.tempprop, 20);
				Assert.Equal(20, MainGameManager.instance.curLevelinfo.m_countLevelLosevalue);
				game.Until(() => MainGameManager.instance.GameInitOk);
				Assert.Equal(eGameStatus.normal, MainGameManager.instance.MatchManager.mGameStatus);
				Assert.Equal(23, MainGameManager.instance.curLevelinfo.m_countLevelLosevalue);
				Assert.Equal(new bool[3], GamePropsCtrl.clothPorpArray);
			}
		}

		[Fact]
		public void TheShoesStartPropMakesOnePieceStriped()
		{
			// The third start-prop flag is set before the scene loads, and exactly one piece on
			// the fresh board must be striped.
			using (Game game = new Game("GameScene", g => GamePropsCtrl.clothPorpArray[2] = true))
			{
				game.Until(() => MainGameManager.instance != null && MainGameManager.instance.GameInitOk);
				Assert.Single(MainGameManager.instance.MatchManager.m_aGrids.SelectMany(r => r), g => g.mItem.mItemStatus == eItemStatus.HorizontalClear || g.mItem.mItemStatus == eItemStatus.VerticalClear);
			}
		}

		[Fact]
		public void ALevelWithAGuideOnlyLetsTheGuidedCellsBeSwappedUntilTheGuideEnds()
		{
			// Serve runs the local server for this test, and levels 1 to 3 are marked cleared in
			// the setup so that level 4 can be entered.
			using (Game.Serve())
			using (Level l = new Level(4, () => { for (int i = 1; i <= 3; i++) PlayerInfo.GetInstence().GetPlayerLevelInfo(i).PlayLevelStatus = (int)eLevelStatus.cleared; }))
			{
				// level 4's own board: each guided swap makes three
				l.Drag(5, 4, 0, 1);
				// The first drag is off the guided cells and is refused, so steps stay at 25; the
				// second is on them, spends a step and collects three of the first colour.
				Assert.Equal(25, l.Steps);
				l.Drag(1, 4, -1, 0);
				Assert.Equal(24, l.Steps);
				Assert.Equal(3, l.Goal(eLevelWinCondition.collect_c1));
				// The guide then allows only (4,4) and (4,5); after that swap OperableCells is
				// null, and the last drag shows that any swap is allowed again.
				Assert.Equal(new[] { new Vector2(4, 4), new Vector2(4, 5) }, GuideManager.Instance.OperableCells);
				l.Drag(4, 4, 0, 1);
				Assert.Equal(23, l.Steps);
				Assert.Equal(3, l.Goal(eLevelWinCondition.collect_c2));
				Assert.Null(GuideManager.Instance.OperableCells);
				l.Game.Until(() => PowerFree.instance.GetFreeNum > 0); // the server's free power, stored in the level
				l.Set("4,3=4 4,4=4 5,5=4");
				l.Drag(5, 5, -1, 0);
				Assert.Equal(22, l.Steps);
			}
		}
	

		[Fact]
		public void APropUsedUpToTheLevelsLimitIsRefusedWithTheLimitTipAndKeptInStock()
		{
			// Five of id 8 go into stock, which is more than the level lets be used.
			using (Level l = new Level(1, () => PlayerPropMgr.Instance.AddPropItem(8, 5, PlayerPropMgr.EPropType.GAME)))
			{
				// Three uses succeed and leave 2 in stock; the fourth click opens PropLimit,
				// leaves the board unchanged and takes nothing from the save.
				for (int i = 0; i < 3; i++) { l.Game.Do("click Camera/Props/Tool1", "wait 3"); l.Settle(); }
				Assert.Equal(2, GamePropsCtrl.instance.propsNum[0]);
				string board = Board(l);
				l.Game.Do("click Camera/Props/Tool1");
				Assert.NotNull(GameObject.Find("Camera/PropLimit(Clone)"));
				Assert.Equal(board, Board(l));
				Assert.Equal(2, PlayerPropMgr.Instance.GetCount(8));
			}
		}

		[Fact]
		public void ASelectedPropClickedAgainIsPutBackUnused()
		{
			using (Level l = Stocked())
			{
				// The first click selects the hammer (SmartT1) and shows its name; a second click
				// deselects it, the count stays 2 and the name label disappears.
				l.Game.Do("click Camera/Props/Tool2");
				Assert.Equal(eMainGamePropStatus.SmartT1, l.Match.mCurGamePropStatus);
				Assert.Contains("Name \"锤子\"", l.Game.Do("show Camera/Props/Tool2"));
				l.Game.Do("click Camera/Props/Tool2");
				Assert.Equal(eMainGamePropStatus.none, l.Match.mCurGamePropStatus);
				Assert.Equal(2, GamePropsCtrl.instance.propsNum[1]);
				Assert.DoesNotContain("Name", l.Game.Do("show Camera/Props/Tool2"));
			}
		}

		[Fact]
		public void ClosingTheReviveLosesAtOnceAndAFiveStepsPropInStockContinuesTheLevel()
		{
			// Runs once for each way of closing the panel: Close ends the level at once, while
			// CancelSprite uses the stocked five-steps prop and continues with 5 steps.
			foreach (string button in new[] { "Close", "BG/CancelSprite" })
				using (Level l = Stocked())
				{
					l.Main.curLevelinfo.m_countLevelLosevalue = 1;
					l.Set("0,0=4 0,1=4 1,2=4");
					l.Game.Do("drag MainGame/Root/1_2 0 -40");
					l.Game.Until(() => GameObject.Find("Camera/Fuzzy/Bg/Prop(Clone)") != null);
					// Count 2 on the panel is the stock of that prop that Stocked put in the save.
					Assert.Contains("Count \"2\"", l.Game.Do("wait 0.1", "show Camera/Fuzzy/Bg/Prop(Clone)"));
					l.Game.Do("click Camera/Fuzzy/Bg/Prop(Clone)/" + button, "wait 1");
					Assert.True(GameObject.Find("Camera/Fuzzy/Bg/Prop(Clone)") == null);
					Assert.Equal(button == "Close", l.Game.Log.ToString().Contains("game finishiFalse"));
					Assert.Equal(button == "Close" ? 0 : 5, l.Steps);
				}
		}

		[Fact]
		public void PropsInTheSaveAreKeptAcrossAStart()
		{
			using (Level l = Stocked())
			{
				// Tool3 is used once and then the scene restarts; the new bar, read from the save,
				// shows 1 only in the third slot.
				l.Game.Do("click Camera/Props/Tool3", "wait 2");
				l.Game.Restart("GameScene");
				l.Game.Until(() => GamePropsCtrl.instance != null && MainGameManager.instance.GameInitOk);
				Assert.Equal(new[] { 2, 2, 1, 2, 2 }, GamePropsCtrl.instance.propsNum);
			}
		}

		[Fact]
		public void AClickOnTheGoalsTipStartsTheLevelAtOnce()
		{
			using (Game game = new Game("GameScene"))
			{
				// Clicking the goals tip closes it, and the level is already initialised 0.2
				// seconds later.
				game.Until(() => GameObject.Find("Camera/WinCondition(Clone)") != null);
				game.Do("click Camera/WinCondition(Clone)", "wait 0.2");
				Assert.True(MainGameManager.instance.GameInitOk);
				Assert.True(GameObject.Find("Camera/WinCondition(Clone)") == null);
			}
		}
	}
}
