/// <summary>
/// 棋子附加属性（值同关卡布局里的 Addible：1 怪物，3 魔法球）
/// </summary>
public enum eItemproperty
{
	none = 0,
	monster = 1,
	coin = 2,
	magicBall = 3,
}
