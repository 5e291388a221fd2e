/// <summary>
/// 提示
/// </summary>
public enum Tips
{
	/// <summary>
	/// 微信分享
	/// </summary>
	WxSharing,
}
