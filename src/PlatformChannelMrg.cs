using ZendeLix;

/// <summary>
/// 平台渠道管理：本包的渠道（平台表中的一行）
/// </summary>
public class PlatformChannelMrg : Singleton<PlatformChannelMrg>
{
	/// <summary>
	/// 本包的渠道在平台表中的ID
	/// </summary>
	private const int ChannelID = 1;

	/// <summary>
	/// 本包的平台信息
	/// </summary>
	public ModelPlatform GetPlatform()
	{
		return DataManager.Instance.GetModel<ModelPlatform>((int)DataType.PLATFORM, ChannelID);
	}

	/// <summary>
	/// 平台编码（发给服务器的 platformid）
	/// </summary>
	public string GetPlatformID()
	{
		return GetPlatform().PlatformCode;
	}

	/// <summary>
	/// 初始化计费SDK
	/// </summary>
	public void init(string sdk, string appId, string appKey)
	{
		AlmightyBilling.Init(appId, appKey);
	}

	/// <summary>
	/// 运营商（CM 移动, CU 联通, CT 电信）
	/// </summary>
	public string GetIMSI()
	{
		return AlmightyBilling.GetIMSI();
	}

	/// <summary>
	/// 计费：codeIds 为 "移动:联通:电信" 的计费码，结果 "code|status" 发给 goName 的 method
	/// </summary>
	public void Pay(string codeIds, string name, string summary, string userData, string goName, string method)
	{
		AlmightyBilling.Pay(codeIds, name, summary, userData, goName, method);
	}

	public void Exit()
	{
		AlmightyBilling.Exit();
	}
}
