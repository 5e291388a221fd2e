/// <summary>
/// 对局中正在使用的道具
/// </summary>
public enum eMainGamePropStatus
{
	/// <summary>
	/// Implicit values 0 to 8; inserting a member renumbers later ones.
	/// </summary>
	none,
	BigRandom,
	SmartT1,
	AddStep_5,
	AddStep_3,
	Swap,
	Magic,
	ColorItem,
	RollBack,
}
