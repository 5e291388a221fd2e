/// <summary>
/// 关卡失败方式（表 121 的 Lose 列）
/// </summary>
public enum elevelLoseKind
{
	steps = 1,
	time = 2,
}
