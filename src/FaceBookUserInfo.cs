using UnityEngine;

/// <summary>
/// Facebook 用户（自己或好友）
/// </summary>
public class FaceBookUserInfo
{
	/// <summary>
	/// Facebook 用户ID
	/// </summary>
	public string ID;
	/// <summary>
	/// 名字
	/// </summary>
	public string Name;
	/// <summary>
	/// 最高关卡
	/// </summary>
	public int HighScore;
	/// <summary>
	/// 头像，未下载时为 null
	/// </summary>
	public Texture2D HeadImage;
}
