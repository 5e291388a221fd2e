/// <summary>
/// 格子状态
/// </summary>
public enum eGameGridStatus
{
	normal,
	ready,
	waiting,
	freeze,
}
