/// <summary>
/// 玩家体力（PlayerPrefs "strength"）
/// </summary>
public class Strength : BaseJsonObject
{
	/// <summary>
	/// 体力值
	/// </summary>
	public int strengthValue;
	/// <summary>
	/// 开始计算恢复的时间（DateTime 字符串）
	/// </summary>
	public string lastTime;

	/// <summary>
	/// 体力上限（属性，不写进存档）
	/// </summary>
	public static int MAXStrengthValue
	{
		get
		{
			return Power.MaxPower;
		}
	}
}
