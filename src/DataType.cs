/// <summary>
/// 数据表ID
/// </summary>
public enum DataType
{
	SOUND = 1,
	WORDS = 101,
	ITEM = 165,
	PLATFORM = 190,
}
