/*
 * Version check replies are handed straight to DynamicNetManager.CheckVersionUpdate.
 */
using UnityEngine;

public class ServerVersionCheckMessage : BaseServerMessage {

    public override void Parse(TalviNia.ServerResponse response) {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        DynamicNetManager.Instance.CheckVersionUpdate(response);
    }
}
