// Stand-in for the carrier billing SDK ("Almighty") that PlatformChannelMrg wraps: the SIM's
// carrier, payment by the carrier's code, exit. No SIM and no carrier here: the carrier is China
// Mobile ("CM") unless a test sets another, and a payment is answered "code|status" on a later
// frame, unpaid ("2").
public static class AlmightyBilling
{
	static readonly string[] Carriers = { "CM", "CU", "CT" };

	/// <summary>The SIM's carrier: CM, CU or CT.</summary>
	public static string Carrier = "CM";

	/// <summary>The status answered: "2" (failed, unpaid). Only a test sets another.</summary>
	public static string Status = "2";

	public static void Init(string appId, string appKey)
	{
		UnityEngine.Debug.Log("AlmightyBilling.Init " + appId + " (no carrier here)");
	}

	public static string GetIMSI()
	{
		return Carrier;
	}

	/// <summary>Pays with the code of the SIM's carrier from "cm:cu:ct".</summary>
	public static void Pay(string codeIds, string name, string summary, string userData, string goName, string method)
	{
		string code = codeIds.Split(':')[System.Array.IndexOf(Carriers, Carrier)];
		UnityEngine.Debug.Log("AlmightyBilling.Pay " + code + " " + name + " (no carrier here)");
		BillingAnswer.Send(goName, method, code + "|" + Status);
	}

	public static void Exit()
	{
		UnityEngine.Debug.Log("AlmightyBilling.Exit");
	}
}
