/*
 * Plays real match-three turns in GameScene through the Level helper. Level loads a save at a
 * chosen level and waits for a resting board. Set then repaints every normal piece in a parity
 * pattern with no match and no move, and places the pieces a test names, so each swap has a known
 * result. Drag sends one drag and calls Settle, which polls until the board is idle again. Tests
 * then read steps left, destroyed totals, goal values, grid layers and piece statuses. Level 1 has
 * a plain board, and levels 2 and 3 add blocks, ropes, doors and create points.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>A level of GameScene from a save at that level; pieces set over a board with no move.</summary>
	sealed class Level : IDisposable
	{
		/// <summary>
		/// The harness running this level; tests use its Do, Until and Log.
		/// </summary>
		public readonly Game Game;
		public MainGameManager Main { get { return MainGameManager.instance; } }
		public MatchGameManager Match { get { return Main.MatchManager; } }

		public Level(int level, Action save = null)
		{
			// The callback runs before the scene starts. It applies any extra save setup first,
			// then sets the current level and saves it, so GameScene opens at that level.
			Game = new Game("GameScene", g => { save?.Invoke(); PlayerInfo.GetInstence().SetCurLevel(level); PlayerInfo.GetInstence().SavePlayerJason(); });
			// Tests only begin once the game is initialised and every grid is normal, so Set works
			// on a settled board.
			Game.Until(() => Main != null && Main.GameInitOk && Match.AllGridNormal);
		}

		/// <summary>Every plain piece to a 2x2 pattern of c2/c3/c5/c6 (no move), then "row,col=kind[H|V|T|F]".</summary>
		public void Set(string pieces = "")
		{
			int[] pattern = { 2, 3, 5, 6 };
			for (int i = 0; i < Match.tableRow; i++)
				for (int j = 0; j < Match.tableCol; j++)
				{
					GameItem gi = Match.GetItemByPos(i, j);
					// The index i % 2 * 2 + j % 2 picks the kind by row and column parity: (0,0)
					// gives 2, (0,1) gives 3, (1,0) gives 5 and (1,1) gives 6. Neighbours in a row
					// or column therefore always differ. Only pieces with Normal status are
					// repainted.
					if (gi != null && gi.mItemStatus == eItemStatus.Normal) gi.Init((eItemKind)pattern[i % 2 * 2 + j % 2], gi.mGrid);
				}
			foreach (string p in pieces.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// An entry such as 4,4=1H splits into 4, 4 and 1H, giving kind 1 at row 4, column
				// 4 with a HorizontalClear status. The kind comes from a single digit.
				string[] rc = p.Split(',', '=');
				GameItem gi = Match.GetItemByPos(int.Parse(rc[0]), int.Parse(rc[1]));
				gi.Init((eItemKind)(rc[2][0] - '0'), gi.mGrid);
				// The letter picks the status: H gives HorizontalClear, V gives VerticalClear and
				// T gives TLClear. Any other letter, F included, gives ColorClear.
				if (rc[2].Length > 1) gi.SetStatus("HVTF".IndexOf(rc[2][1]) switch { 0 => eItemStatus.HorizontalClear, 1 => eItemStatus.VerticalClear, 2 => eItemStatus.TLClear, _ => eItemStatus.ColorClear });
			}
		}

		/// <summary>Drags the piece at (row, col) one cell (rows go up) and waits until the board rests.</summary>
		public void Drag(int row, int col, int drow, int dcol)
		{
			// Each cell is 40 units: dcol becomes the x offset and drow the y offset. So Drag(1,
			// 2, -1, 0) sends y -40 and moves the piece from row 1 to row 0.
			Game.Do("drag MainGame/Root/" + row + "_" + col + " " + dcol * 40 + " " + drow * 40);
			Settle();
		}

		public void Settle()
		{
			// Waits, with the longer limit of 20, until all grids are normal, touch is allowed and
			// the status is normal, since chains of clears and refills take time.
			Game.Until(() => Match.AllGridNormal && Match.CanBeTouch && Match.mGameStatus == eGameStatus.normal, 20);
		}

		/// <summary>
		/// Sum of the destroyed counts over all kinds. Tests compare it before and after a move.
		/// </summary>
		public int Destroyed { get { return Main.d_DestroyItems.Values.Sum(); } }
		/// <summary>
		/// Steps left: 20 when level 1 opens, and one less after each swap that matches.
		/// </summary>
		public int Steps { get { return Main.curLevelinfo.m_countLevelLosevalue; } }
		public eItemKind Kind(int row, int col) { return Match.GetItemKindByPos(row, col); }
		public int Goal(eLevelWinCondition c) { return Main.curLevelinfo.m_lWinconditions[c].mCurVelue; }

		public void Dispose() { Game.Dispose(); }
	}

	public class PlayTests
	{
		[Fact]
		public void TheLevelOfANewSaveOpensWithItsBoardGoalsStepsAndScore()
		{
			using (Level l = new Level(1))
			{
				string screen = l.Game.Do("show");
				// Counts lines of the show dump whose grid holds a c1 to c5 piece. All 81 cells of
				// level 1 must hold a plain colour.
				Assert.Equal(81, screen.Split('\n').Count(s => System.Text.RegularExpressions.Regex.IsMatch(s, "^      \\d_\\d \\[GameGrid\\] \"c[1-5]")));
				Assert.Contains("Steps \"20\"", screen);
				Assert.Contains("Score \"0\"", screen);
				Assert.Contains("Left \"15\"", screen);
				Assert.Equal(eGameStatus.normal, l.Match.mGameStatus);
				Assert.False(l.Match.CountMatch3ByStatus().Any());
				l.Game.Do("click Camera/Hud/OneStarGold", "wait 2.1", "click Camera/Hud/OneStarGold");
				Assert.Contains("OneStarGold \"1000\" [BoxCollider]", l.Game.Do("show Camera/Hud/OneStarGold"));
			}
		}

		[Fact]
		public void AMatchingSwapClearsRefillsScoresAndCostsAStepAndOneWithoutMatchSwapsBack()
		{
			using (Level l = new Level(1))
			{
				// Kind 1 sits at (0,0), (0,1) and (1,2). Dragging (1,2) down to (0,2) makes three
				// in row 0, which costs one step and adds at least 3 to the c1 goal.
				l.Set("0,0=1 0,1=1 1,2=1");
				l.Drag(1, 2, -1, 0);
				Assert.Equal(19, l.Steps);
				Assert.True(l.Goal(eLevelWinCondition.collect_c1) >= 3);
				Assert.True(l.Main.curLevelinfo.m_CountScore >= 30);
				Assert.All(l.Match.m_aGrids.SelectMany(r => r), g => Assert.NotNull(g.mItem));
				l.Game.Do("wait 1");
				string screen = l.Game.Do("show");
				Assert.Contains("Steps \"19\"", screen);
				Assert.Contains("Left \"" + (15 - l.Goal(eLevelWinCondition.collect_c1)) + "\"", screen);

				l.Set("4,3=4 4,4=4 5,5=4");
				// Two clicks on neighbouring cells also swap. Moving (5,5) into (4,5) completes
				// kind 4 at (4,3), (4,4) and (4,5).
				l.Game.Do("click MainGame/Root/5_5", "click MainGame/Root/4_5");
				l.Settle();
				Assert.Equal(18, l.Steps);

				// On the bare pattern the swap below makes no match. The pieces go back, no step
				// is spent and nothing is destroyed.
				l.Set();
				GameItem a = l.Match.GetItemByPos(4, 4), b = l.Match.GetItemByPos(4, 5);
				int destroyed = l.Destroyed;
				l.Drag(4, 4, 0, 1);
				Assert.Equal(18, l.Steps);
				Assert.Same(a, l.Match.GetItemByPos(4, 4));
				Assert.Same(b, l.Match.GetItemByPos(4, 5));
				// The same objects are back at 80 units per cell for (4,4), at z -1.
				Assert.Equal(new Vector3(4 * 80, 4 * 80, -1), a.transform.localPosition);
				Assert.Equal(destroyed, l.Destroyed);
			}
		}

		[Fact]
		public void FourAndFiveInARowMakeSpecialPiecesAndAMatchedSpecialClearsItsLine()
		{
			using (Level l = new Level(1))
			{
				// Dragging (1,2) to (0,2) fills row 0 from column 0 to 3. The asserted result is a
				// VerticalClear at the moved cell (0,2).
				l.Set("0,0=1 0,1=1 0,3=1 1,2=1");
				l.Drag(1, 2, -1, 0);
				Assert.Equal(eItemStatus.VerticalClear, l.Match.GetItemByPos(0, 2).mItemStatus);
				// Five of kind 4 in row 4 give a ColorClear at the filled cell (4,2).
				l.Set("4,0=4 4,1=4 4,3=4 4,4=4 5,2=4");
				l.Drag(5, 2, -1, 0);
				Assert.Equal(eItemStatus.ColorClear, l.Match.GetItemByPos(4, 2).mItemStatus);
				// The HorizontalClear at (2,0) is matched into a line, and its row clear must
				// destroy at least 9 pieces.
				l.Set("2,0=1H 2,1=1 3,2=1");
				int destroyed = l.Destroyed;
				l.Drag(3, 2, -1, 0);
				Assert.True(l.Destroyed - destroyed >= 9);
			}
		}

		[Fact]
		public void PiecesOverCellsEmptiedBelowThemFallIntoThemOnceTheirFreezeEnds()
		{
			using (Level l = new Level(1))
			{
				// Filling (2,2) from (2,3) makes four of kind 1 in column 2. The HorizontalClear
				// it creates must end at row 0 once pieces fall.
				l.Set("0,2=1 1,2=1 3,2=1 2,3=1");
				l.Drag(2, 3, 0, -1);
				GameItem striped = l.Match.m_aGrids.SelectMany(r => r).Select(g => g.mItem).Single(gi => gi.mItemStatus == eItemStatus.HorizontalClear);
				Assert.Equal(0, striped.mGrid.mPosx);
				Assert.All(l.Match.m_aGrids.SelectMany(r => r), g => Assert.NotNull(g.mItem));
				// a five swapped with c1: the striped piece clears row 0 while the pieces over it are still frozen
				l.Set("4,4=1F 4,5=1");
				l.Drag(4, 4, 0, 1);
				// Unity's overloaded == reports a destroyed object as null, so this shows the
				// striped piece was cleared.
				Assert.True(striped == null);
				Assert.All(l.Match.m_aGrids.SelectMany(r => r), g => Assert.NotNull(g.mItem));
			}
		}

		[Theory]
		[InlineData("0,0=1 0,1=1 0,2=1", 0, 1, eItemStatus.Normal, 3)]
		[InlineData("0,0=1 0,1=1 0,2=1 0,3=1", 0, 1, eItemStatus.HorizontalClear, 4)]
		[InlineData("0,0=1 1,0=1 2,0=1 3,0=1", 1, 0, eItemStatus.VerticalClear, 4)]
		[InlineData("0,0=1 0,1=1 0,2=1 0,3=1 0,4=1", 0, 2, eItemStatus.ColorClear, 5)]
		[InlineData("0,0=1 0,1=1 0,2=1 1,1=1 2,1=1", 0, 1, eItemStatus.TLClear, 5)]
		[InlineData("0,0=1 0,1=1 0,2=1 1,0=1 2,0=1", 0, 0, eItemStatus.TLClear, 5)]
		public void AShapeOfOneColourMatchesAsItsSpecial(string pieces, int row, int col, eItemStatus special, int count)
		{
			using (Level l = new Level(1))
			{
				l.Set(pieces);
				// Asks for the match through the given cell. Three in line gives Normal; four
				// gives a line clear; five in line gives ColorClear; the T and L shapes give
				// TLClear.
				Match m = l.Match.CountMatch3ByStatus(row, col).Single();
				Assert.Equal(special, m.ClearStatus);
				Assert.Equal(count, m.mlpoints.Count);
			}
		}

		[Fact]
		public void PiecesFallingIntoALineClearAgain()
		{
			using (Level l = new Level(1))
			{
				l.Set("0,0=1 0,1=1 1,2=1 2,1=4 2,2=4 1,3=4");
				l.Drag(1, 2, -1, 0);
				// The kind 4 pieces only line up after the c1 clear makes pieces fall, so a second
				// clear must happen within the same move.
				Assert.True(l.Main.d_DestroyItems[eItemKind.kcolor4] >= 3);
			}
		}

		[Theory]
		[InlineData("4,4=1H 4,5=2V", 17)]
		[InlineData("4,4=1F", 15)]
		public void TwoSpecialsOrAFiveSwappedTogetherClearMore(string pieces, int atLeast)
		{
			using (Level l = new Level(1))
			{
				l.Set(pieces);
				l.Drag(4, 4, 0, 1);
				Assert.True(l.Destroyed >= atLeast, l.Destroyed + " cleared");
				Assert.Equal(19, l.Steps);
			}
		}

		[Fact]
		public void ClearsNextToPoisonSnowAndOnIceHitThemAndCountTheirGoals()
		{
			using (Level l = new Level(2))
			{
				l.Set("3,0=4 3,1=4 4,2=4");
				// The clear in row 3 beside the poison at (2,0) removes it, and a piece remains at
				// (2,0).
				l.Drag(4, 2, -1, 0);
				Assert.False(l.Match.m_aGrids[2][0].haveSpecial(eSpecailItem.poison));
				Assert.NotNull(l.Match.GetItemByPos(2, 0));
				l.Set("1,0=1 1,1=1 2,2=1");
				l.Drag(2, 2, -1, 0);
				Assert.Equal(1, l.Goal(eLevelWinCondition.collect_ice));
				Assert.Equal(1, l.Goal(eLevelWinCondition.collect_snow));
				Assert.NotNull(l.Match.GetItemByPos(0, 0));
				l.Set("1,3=4 1,4=4 2,5=4");
				l.Drag(2, 5, -1, 0);
				Assert.Equal(4, l.Goal(eLevelWinCondition.collect_ice));
				// Blocks with several layers lose one value per hit: the snowBlock at (0,4) is
				// left at 1 and the iceBlock at (2,4) at 2.
				Assert.Equal(1, l.Match.m_aGrids[0][4].m_dSpecialItems[eSpecailItem.snowBlock].mValue);
				Assert.True(l.Match.m_aGrids[0][4].haveSpecial(eSpecailItem.snowBlock));
				Assert.Equal(2, l.Match.m_aGrids[2][4].m_dSpecialItems[eSpecailItem.iceBlock].mValue);
				l.Game.Do("wait 1");
				string screen = l.Game.Do("show Camera/Hud/Goals");
				Assert.Contains("Left \"2\"", screen);
				// After the wait the HUD is updated, and both the first goal and the one after
				// Goal1 show 2 left.
				Assert.Contains("Left \"2\"", screen.Substring(screen.IndexOf("Goal1")));
			}
		}

		[Fact]
		public void PoisonNotClearedInATurnSpreadsToANeighbour()
		{
			using (Level l = new Level(2))
			{
				l.Set("6,0=4 6,1=4 7,2=4");
				l.Drag(7, 2, -1, 0);
				// This clear misses the poison, which then spreads. A second SPoison appears in
				// one empty neighbour of (2,0).
				Assert.Equal(2, UnityEngine.Object.FindObjectsOfType(typeof(SPoison)).Length);
				Assert.Contains(new[] { l.Match.m_aGrids[1][0], l.Match.m_aGrids[3][0], l.Match.m_aGrids[2][1] }, g => g.haveSpecial(eSpecailItem.poison) && g.mItem == null);
			}
		}

		[Fact]
		public void PiecesPassThroughTheTeleportDoorAndARopeStopsASwap()
		{
			using (Level l = new Level(3))
			{
				l.Set("2,0=1 2,1=1 2,3=1");
				// On level 3 this swap is refused: no step is spent, the c1 stays at (2,3) and
				// nothing is destroyed.
				l.Drag(2, 3, 0, -1);
				Assert.Equal(20, l.Steps);
				Assert.Equal(eItemKind.kcolor1, l.Kind(2, 3));
				Assert.Equal(0, l.Destroyed);

				l.Set("2,3=1 2,5=1 1,4=1");
				// The piece at (5,4) is tracked. After the row 2 clear it must end below row 4,
				// passing this level's door.
				GameItem above = l.Match.GetItemByPos(5, 4);
				l.Drag(1, 4, 1, 0);
				Assert.True(above.mGrid.mPosx < 4, "at row " + above.mGrid.mPosx);
				Assert.Equal(19, l.Steps);
			}
		}

		[Fact]
		public void AVineHoldsItsPieceUntilAClearBreaksIt()
		{
			using (Level l = new Level(1))
			{
				// A cirrus layer of value 1 at (0,0) holds its piece, so dragging it is refused
				// and costs no step. The later clear breaks the vine instead of the piece, so the
				// c1 stays and only 2 count toward the goal.
				l.Match.CreateSpecialItemBypos(0, 0, 1, eSpecailItem.cirrus);
				l.Set("0,0=1 0,1=1 1,2=1");
				l.Drag(0, 0, 1, 0);
				Assert.Equal(20, l.Steps);
				l.Drag(1, 2, -1, 0);
				Assert.False(l.Match.m_aGrids[0][0].haveSpecial(eSpecailItem.cirrus));
				Assert.Equal(eItemKind.kcolor1, l.Kind(0, 0));
				Assert.Equal(2, l.Goal(eLevelWinCondition.collect_c1));
			}
		}

		[Fact]
		public void ACreatePointDropsOnlyItsOwnColours()
		{
			using (Level l = new Level(3))
			{
				SCreatePoint cp = (SCreatePoint)l.Match.m_aGrids[8][4].m_dSpecialItems[eSpecailItem.createpoint];
				// Across 200 draws, the distinct kinds from the create point at (8,4) must be
				// exactly kcolor2 and kcolor4.
				Assert.Equal(new[] { eItemKind.kcolor2, eItemKind.kcolor4 }, Enumerable.Range(0, 200).Select(i => cp.GetRandomItem()).Distinct().OrderBy(k => k));
			}
		}

		[Theory]
		[InlineData(1, 2000, 2)]
		[InlineData(3, 1000, 3)]
		public void WithGoalsMetAndScoreOverTheFirstStarLeftStepsTurnIntoSpecialsAndTheLevelIsWon(int steps, int score, int stars)
		{
			using (Level l = new Level(1))
			{
				// Goal, score and steps are written directly so that the next match wins the
				// level.
				l.Main.curLevelinfo.m_lWinconditions[eLevelWinCondition.collect_c1].mCurVelue = 15;
				l.Main.curLevelinfo.m_CountScore = score;
				l.Main.curLevelinfo.m_countLevelLosevalue = steps;
				l.Set("0,0=4 0,1=4 1,2=4");
				l.Game.Do("drag MainGame/Root/1_2 0 -40");
				// The steps left are turned into specials before the win, so Until allows up to
				// 30.
				l.Game.Until(() => l.Match.mGameStatus == eGameStatus.wined, 30);
				Assert.Equal(0, l.Steps);
				Assert.True(l.Main.curLevelinfo.m_CountScore >= score + (steps - 1) * 2500); // each step left: a special worth 2500
				l.Game.Do("wait 3");
				Assert.Contains("game finishiTrue", l.Game.Log.ToString());
				// Score 2000 with 1 step gives 2 stars. Score 1000 with 3 steps, which adds at
				// least 5000, gives 3.
				Assert.Equal(stars, PlayerInfo.GetInstence().GetPlayerLevelInfo(1).StarNumbers);
			}
		}

		[Fact]
		public void WithNoStepsLeftAndGoalsUnmetTheLevelFails()
		{
			using (Level l = new Level(1))
			{
				// With one step and the goal unmet, this match spends the last step, so the level
				// fails and Camera/Fuzzy/Bg is shown.
				l.Main.curLevelinfo.m_countLevelLosevalue = 1;
				l.Set("0,0=4 0,1=4 1,2=4");
				l.Game.Do("drag MainGame/Root/1_2 0 -40");
				l.Game.Until(() => l.Match.mGameStatus == eGameStatus.fail);
				Assert.Equal(0, l.Steps);
				Assert.True(l.Game.Find<Transform>("Camera/Fuzzy/Bg") != null);
			}
		}

		[Fact]
		public void AfterFiveIdleSecondsAMoveIsHintedAndABoardWithoutMoveIsReshuffled()
		{
			using (Level l = new Level(1))
			{
				l.Set("0,0=1 0,1=1 1,2=1");
				l.Game.Do("wait 4.5");
				// At 4.5 idle seconds there is no hint yet. At 5.5, hint requests are on all three
				// pieces of the available move.
				Assert.Empty(l.Match.GetItemByPos(0, 0).mAnim.Requests);
				l.Game.Do("wait 1");
				Assert.All(new[] { l.Match.GetItemByPos(0, 0), l.Match.GetItemByPos(0, 1), l.Match.GetItemByPos(1, 2) }, gi => Assert.NotEmpty(gi.mAnim.Requests));

				l.Set();
				Assert.False(l.Match.HavePotentialClear());
				// With AllGridNormal false there is still no move one second later. Four seconds
				// after that the board has been reshuffled to have a move, with no ready match and
				// no step spent.
				l.Match.AllGridNormal = false;
				l.Game.Do("wait 1");
				Assert.False(l.Match.HavePotentialClear());
				l.Game.Do("wait 4");
				Assert.True(l.Match.HavePotentialClear());
				Assert.False(l.Match.CountMatch3ByStatus().Any());
				Assert.Equal(20, l.Steps);
			}
		}

		[Fact]
		public void AGoldPieceLandingOnTheGoldExitIsTakenAway()
		{
			using (Level l = new Level(1))
			{
				// A glodout at (0,0) takes a Gold piece. The gold at (1,0) falls into (0,0) when
				// row 0 clears, and is counted under kNone.
				l.Match.CreateSpecialItemBypos(0, 0, 1, eSpecailItem.glodout);
				l.Set("0,0=1 0,1=1 1,2=1");
				GameItem gold = l.Match.GetItemByPos(1, 0);
				gold.Init(eItemKind.kNone, gold.mGrid);
				gold.SetStatus(eItemStatus.Gold);
				l.Drag(1, 2, -1, 0);
				l.Game.Do("wait 1");
				Assert.True(gold == null);
				Assert.Equal(1, l.Main.d_DestroyItems[eItemKind.kNone]);
			}
		}
	}
}
