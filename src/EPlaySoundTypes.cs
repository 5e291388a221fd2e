/// <summary>
/// 界面音效（声音表ID）
/// </summary>
public enum EPlaySoundTypes
{
	/// <summary>
	/// Casting one of these values to int gives the sound table row.
	/// </summary>
	BUTTON_CLICK = 12,
	PANEL_ACTIVE = 13,
	PANEL_DISACTIVE = 14,
	PANEL_DISACTIVE_1 = 15,
	SUCCESS = 16,
	TIP = 17,
}
