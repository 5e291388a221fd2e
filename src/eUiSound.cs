/// <summary>
/// 界面音效（声音表ID）
/// </summary>
public enum eUiSound
{
	WinCoin = 47,
	addTili = 46,
}
