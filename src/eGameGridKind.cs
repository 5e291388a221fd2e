/// <summary>
/// 格子种类（nouse 为棋盘上的空洞）
/// </summary>
public enum eGameGridKind
{
	canuse,
	nouse,
}
