// Part of the billing SDK stand-ins: delivers an SDK's answer to the named game object by
// SendMessage on a later frame, as the SDKs' Android callbacks arrive.
using UnityEngine;

internal class BillingAnswer : MonoBehaviour
{
	string m_Target, m_Method, m_Result;

	internal static void Send(string goName, string method, string result)
	{
		BillingAnswer answer = new GameObject("BillingAnswer").AddComponent<BillingAnswer>();
		answer.m_Target = goName;
		answer.m_Method = method;
		answer.m_Result = result;
	}

	void Update()
	{
		GameObject target = GameObject.Find(m_Target);
		if (target != null) target.SendMessage(m_Method, m_Result);
		Destroy(gameObject);
	}
}
