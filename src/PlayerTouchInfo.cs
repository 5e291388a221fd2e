/// <summary>
/// 地图的拖动位置与缩放（PlayerPrefs "playerTouchPos"）
/// </summary>
public class PlayerTouchInfo : BaseJsonObject
{
	/// <summary>
	/// 地图位置 x
	/// </summary>
	public float posx;
	/// <summary>
	/// 地图位置 y
	/// </summary>
	public float posy;
	/// <summary>
	/// 缩放
	/// </summary>
	public float Scale;
	/// <summary>
	/// 贴图纵向UV偏移
	/// </summary>
	public float uvy;
}
