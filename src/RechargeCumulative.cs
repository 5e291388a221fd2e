/// <summary>
/// 累计充值活动
/// </summary>
public class RechargeCumulative : Activities
{
	public static int RCFetchCount = 0;

	protected override void Counted(int fetch)
	{
		// Keeps only the latest fetch count, in a static shared by all instances.
		RCFetchCount = fetch;
	}
}
