/// <summary>
/// 游戏音效（声音表ID）
/// </summary>
public enum ESoundType
{
	VerticalSwipe = 40,
}
