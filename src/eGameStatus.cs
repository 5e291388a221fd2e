/// <summary>
/// 对局状态
/// </summary>
public enum eGameStatus
{
	normal,
	dialog,
	tip,
	tempprop,
	tobounding,
	boundstime,
	finishing,
	wined,
	fail,
}
