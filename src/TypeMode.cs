/// <summary>
/// 数据表ID（直接作为 int 传给 DataManager）
/// </summary>
public static class TypeMode
{
	/// <summary>
	/// 棋盘元素表 ModelItem
	/// </summary>
	public const int item = 165;
}
