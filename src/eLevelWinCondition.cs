/// <summary>
/// 关卡胜利条件（颜色k收集为k，与 eItemKind 的颜色同值；其余按表 121 的列序）
/// </summary>
public enum eLevelWinCondition
{
	wrong = 0,
	collect_c1 = 1,
	collect_c2 = 2,
	collect_c3 = 3,
	collect_c4 = 4,
	collect_c5 = 5,
	collect_c6 = 6,
	collect_ice,
	collect_snow,
	collect_gold,
	collect_HV,
	collect_TL,
	collect_Five,
}
