/*
 * Copies the itemId of each itemList entry into the static Expiry array by index, then logs the
 * reply fields.
 */
using UnityEngine;

public class ServerExchangeCodeMessage : BaseServerMessage
{
    public static int[] Expiry;
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        // Precondition: Expiry must already be allocated with at least itemList.Count slots,
        // because it is not created here.
        int num = response.itemList.Count;
        for (int i = 0; i < num; i++)
        {
            Expiry[i] = response.itemList[i].itemId;
        }

        Debug.Log("ExchangeCode Resonse_MSG cmd id is : " + response.cmdid);
        Debug.Log("Response item list count is : " + response.itemList.Count);
        Debug.Log("Response resultCode is : " + response.resultcode);
        Debug.Log("Response errorMsg is : " + response.errorMsg);
    }
}
