// Stand-in for the China Mobile billing SDK's Unity wrapper (CmBillingAndroid) that BuyCtrl calls.
public class CmBillingAndroid
{
	public static readonly CmBillingAndroid Instance = new CmBillingAndroid();

	public void DoBilling(bool useSms, bool isRepeated, string billingIndex, string cpParam, string goName, string method)
	{
		// TODO issue 9: answer "code|status" (unpaid) on a later frame
	}

	public bool IsMusicEnabled()
	{
		return true;
	}
}
