/*
 * Forwards the server's sign day and result code to Replevin.
 */
using UnityEngine;

public class ServerRepleninMessage : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static int returnDay;
    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        // The static returnDay keeps the last sign day until the next response overwrites it.
        returnDay = response.signday;

        Replevin.GetInstance().OnNetWorkSuccess(returnDay,response.resultcode);

    }
}
