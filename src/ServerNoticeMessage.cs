/// <summary>
/// 公告
/// </summary>
public class ServerNoticeMessage : BaseServerMessage
{
	public override void Parse(TalviNia.ServerResponse response)
	{
		// TODO issue 11
	}
}
