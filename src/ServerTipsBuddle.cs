/*
 * Tip bubble replies are logged and then passed whole to TagAniMgr.InitTipsBuddle.
 */
using UnityEngine;

public class ServerTipsBuddle : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        Debug.Log("ServerMessageTest Resonse_MSG cmd id is : " + response.cmdid);

        
        TagAniMgr.Instance.InitTipsBuddle(response);
        
    }
}
