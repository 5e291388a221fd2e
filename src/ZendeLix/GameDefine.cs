namespace ZendeLix
{
	/// <summary>
	/// 游戏全局定义
	/// </summary>
	public class GameDefine
	{
		/// <summary>
		/// 平台资源路径（file:// 开头，下载的资源所在的目录）
		/// </summary>
		public static string PLATFORM_ASSET_PATH;
	}
}
