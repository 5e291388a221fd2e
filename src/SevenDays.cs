/// <summary>
/// 七日活动
/// </summary>
public class SevenDays : Activities
{
	public static int SDFetchCount = 0;

	protected override void Counted(int fetch)
	{
		// Keeps only the latest fetch count, in a static shared by all instances.
		SDFetchCount = fetch;
	}
}
