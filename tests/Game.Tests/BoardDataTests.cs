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
			List<string> cells = flags.Select(f => "{\"" + f.Name + "\":1}").ToList();
			cells.Add("{\"EnterPort\":1,\"EnterValue\":3,\"ExporValue\":4,\"JRefresh\":{\"Prop_c2\":5},\"XiaochuObj\":{\"TYPE\":4,\"Addible\":3}}");
			cells.Add("{}");
			JsonModelBoard board = new JsonModelBoard();
			board.LoadJson("{\"row\":" + cells.Count + ",\"col\":1,\"cells\":[" + string.Join(",", cells) + "]}");

			Assert.Equal(cells.Count, board.row);
			Assert.Equal(1, board.col);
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
			Assert.Null(empty.XiaochuObj);
			Assert.Null(empty.JRefresh);
			Assert.All(flags, f => Assert.False((bool)f.GetValue(empty)));
		}
	}
}
