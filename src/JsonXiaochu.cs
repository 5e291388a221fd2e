/// <summary>
/// 格子上预放的消除物
/// </summary>
public class JsonXiaochu : BaseJsonObject
{
	/// <summary>
	/// 1..6 颜色棋子，7 横条，8 竖条，9 十字块，10 同色块，11 金豆，
	/// 12..14 四至二层雪块，20 一层雪块，15 毒，16 金币
	/// </summary>
	public int TYPE;
	/// <summary> 颜色棋子的附加属性：1 怪物，3 魔法球 </summary>
	public int Addible;
}
