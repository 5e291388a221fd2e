/// <summary>
/// 玩家货币（PlayerPrefs "currency"）
/// </summary>
public class Currency : BaseJsonObject
{
	/// <summary>
	/// 钻石
	/// </summary>
	public int diamond;
}
