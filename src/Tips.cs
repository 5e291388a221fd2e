/// <summary>
/// 提示
/// </summary>
public enum Tips
{
	WxSharing, // TODO issue 12
}
