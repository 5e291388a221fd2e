/// <summary>
/// 传送门的入口或出口
/// </summary>
public enum TelDoirKind
{
	In,
	Out,
}
