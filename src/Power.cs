/// <summary>
/// 玩家体力（PlayerPrefs "power"）
/// </summary>
public class Power : BaseJsonObject
{
	/// <summary>
	/// 体力值
	/// </summary>
	public int PowerValue;
	/// <summary>
	/// 开始计算恢复的时间（DateTime 字符串）
	/// </summary>
	public string lastTime;

	/// <summary>
	/// 体力上限（属性，不写进存档）
	/// </summary>
	public static int MaxPower
	{
		get
		{
			return 30;
		}
	}
}
