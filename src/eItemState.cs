/// <summary>
/// 同类型检测目标的状态（MatchData 用）
/// </summary>
public enum eItemState
{
}
