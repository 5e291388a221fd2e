// Stand-in for the China Mobile billing SDK's Unity wrapper (CmBillingAndroid) that BuyCtrl calls.
// No carrier here: a billing is answered "code|status" on a later frame, unpaid ("2").
public class CmBillingAndroid
{
	public static readonly CmBillingAndroid Instance = new CmBillingAndroid();

	/// <summary>The status answered: "2" (failed, unpaid). Only a test sets another.</summary>
	public static string Status = "2";

	public void DoBilling(bool useSms, bool isRepeated, string billingIndex, string cpParam, string goName, string method)
	{
		UnityEngine.Debug.Log("CmBillingAndroid.DoBilling " + billingIndex + " (no carrier here)");
		BillingAnswer.Send(goName, method, billingIndex + "|" + Status);
	}

	public bool IsMusicEnabled()
	{
		return true;
	}
}
