/// <summary>
/// 棋子状态（普通或特殊消除棋子）
/// </summary>
public enum eItemStatus
{
	Normal,
	HorizontalClear,
	VerticalClear,
	TLClear,
	ColorClear,
	Gold,
}
