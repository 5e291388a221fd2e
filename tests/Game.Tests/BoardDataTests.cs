/*
 * Checks how level boards load. The first test builds a one-column board in JSON, loads it through
 * JsonModelBoard.LoadJson and checks that each cell keeps its own fields. The second opens levels
 * 5 to 9 through the Level helper and counts the special blocks on their grids, reads their goals
 * and checks their sizes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Game.Tests
{
	public class BoardDataTests
	{
		[Fact]
		public void ABoardKeepsEachCellsFlagAndWhatStandsOnIt()
		{
			// one cell per flag (1/0 as the board files store them), then a door with a piece, then an empty cell
			FieldInfo[] flags = typeof(JsonCell).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();
			// Each flag is written as 1 rather than true, the way the board files store it, so
			// LoadJson must read the number 1 as true.
			List<string> cells = flags.Select(f => "{\"" + f.Name + "\":1}").ToList();
			cells.Add("{\"EnterPort\":1,\"EnterValue\":3,\"ExporValue\":4,\"JRefresh\":{\"Prop_c2\":5},\"XiaochuObj\":{\"TYPE\":4,\"Addible\":3}}");
			cells.Add("{}");
			JsonModelBoard board = new JsonModelBoard();
			board.LoadJson("{\"row\":" + cells.Count + ",\"col\":1,\"cells\":[" + string.Join(",", cells) + "]}");

			Assert.Equal(cells.Count, board.row);
			Assert.Equal(1, board.col);
			// Pins JsonCell at 13 boolean fields, so adding or removing a flag fails here and the
			// cell list above is built again to match.
			Assert.Equal(13, flags.Length);
			for (int i = 0; i < flags.Length; i++)
				Assert.Equal(flags.Select(f => f == flags[i]), flags.Select(f => (bool)f.GetValue(board.cells[i])));
			JsonCell door = board.cells[flags.Length];
			Assert.True(door.EnterPort);
			Assert.Equal(3, door.EnterValue);
			Assert.Equal(4, door.ExporValue);
			Assert.Equal(5, door.JRefresh.Prop_c2);
			Assert.Equal(4, door.XiaochuObj.TYPE);
			Assert.Equal(3, door.XiaochuObj.Addible);
			JsonCell empty = board.cells[flags.Length + 1];
			// The "{}" cell gives null nested objects, and the next check shows that all its flags
			// stay false.
			Assert.Null(empty.XiaochuObj);
			Assert.Null(empty.JRefresh);
			Assert.All(flags, f => Assert.False((bool)f.GetValue(empty)));
		}

		/// <summary>Table 121's levels 5-9: the boards of the blocks that levels 1-4 don't hold, with their goals.</summary>
		[Fact]
		public void TheNewLevelsBoardsHoldTheirBlocksAndGoals()
		{
			using (Level l = new Level(5))
			{
				// Every level row of table 121 must have a win-rewards row in table 161 under the
				// same ID.
				Assert.All(ZendeLix.DataManager.Instance.GetModels<ModelLevelInfo>(121), m => Assert.NotNull(ZendeLix.DataManager.Instance.GetModel<ModelWinRewards>(161, m.ID)));
				Assert.All(l.Match.m_aGrids[0], g => Assert.True(g.haveSpecial(eSpecailItem.glodout)));
				// Counts over every row of the grid: exactly two gold items, matching the
				// collect_gold goal of 2 below.
				Assert.Equal(2, l.Match.m_aGrids.SelectMany(r => r).Count(g => g.mItem.mItemStatus == eItemStatus.Gold));
				Assert.Equal(2, l.Main.curLevelinfo.m_lWinconditions[eLevelWinCondition.collect_gold].mWinValue);
			}
			using (Level l = new Level(6))
				Assert.Equal(7, l.Match.m_aGrids[0].Count(g => g.haveSpecial(eSpecailItem.cirrus) && g.mItem != null));
			using (Level l = new Level(7))
			{
				Assert.Equal(4, l.Match.m_aGrids[5].Count(g => g.haveSpecial(eSpecailItem.rope_down)));
				Assert.Equal(4, l.Match.m_aGrids[4].Count(g => g.haveSpecial(eSpecailItem.rope_top) && g.haveSpecial(eSpecailItem.createpoint)));
			}
			using (Level l = new Level(8))
			{
				Assert.Equal(3, l.Match.m_aGrids[3][3].m_dSpecialItems[eSpecailItem.iceBlock].mValue);
				// Row 0, columns 1, 4 and 7 hold snow blocks worth 3, 4 and 3.
				Assert.Equal(new[] { 3, 4, 3 }, new[] { 1, 4, 7 }.Select(c => l.Match.m_aGrids[0][c].m_dSpecialItems[eSpecailItem.snowBlock].mValue));
				// Assert.Equal compares sequences in order, so the goal keys must come out as ice
				// first and then snow.
				Assert.Equal(new[] { eLevelWinCondition.collect_ice, eLevelWinCondition.collect_snow }, l.Main.curLevelinfo.m_lWinconditions.Keys);
			}
			using (Level l = new Level(9))
			{
				Assert.Equal(new[] { 4, 4 }, new[] { l.Match.tableRow, l.Match.tableCol });
				Assert.Equal(6, l.Match.ItemRandomProbability.Count);
			}
		}
	}
}
