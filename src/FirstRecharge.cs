/// <summary>
/// 首充活动
/// </summary>
public class FirstRecharge : Activities
{
	public static int FRFetchCount = 0;
	public static bool HasFirstRecharge = false;

	/// <summary>
	/// Keeps the fetch count from Activities in a static field for other code to read.
	/// </summary>
	protected override void Counted(int fetch)
	{
		FRFetchCount = fetch;
	}
}
