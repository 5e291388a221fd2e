/// <summary>
/// 棋子移动方式
/// </summary>
public enum MoveFunction
{
	fixSpeed,
	justDelay,
	linear,
	pieAndScale,
	pirMove,
	teleMove,
}
