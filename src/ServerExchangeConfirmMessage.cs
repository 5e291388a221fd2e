/*
 * Saves the reply's resultcode in the static Code, where other code can read the confirmation
 * outcome later.
 */
using UnityEngine;
using ZendeLix;

public class ServerExchangeConfirmMessage : BaseServerMessage
{
    public static   int Code;
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {

        Code = response.resultcode;
    }
}
