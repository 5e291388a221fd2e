/// <summary>
/// 关卡布局（资源包 ITEM_TEMP_DATA 里的 json）：row 为每行格子数，col 为行数，
/// 第i行第j列的格子为 cells[i*row+j]，第0行在最下面
/// </summary>
public class JsonModelBoard : BaseJsonObject
{
	public int row;
	public int col;
	public JsonCell[] cells;
}
