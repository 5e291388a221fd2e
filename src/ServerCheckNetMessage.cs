/*
 * Replies to the network check are only logged: cmdid, errorMsg, resultcode and isSignFlag. No
 * other state or UI is changed.
 */
using UnityEngine;

public class ServerCheckNetMessage : BaseServerMessage {

    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : "+response.cmdid);
    }

    public static int returnDay;
    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        Debug.Log("SignInMessage Resonse_MSG cmd id is : "+response.cmdid);
        Debug.Log("response error code is : "+response.errorMsg);
        Debug.Log("response.resultcode is : " + response.resultcode);
        Debug.Log("response isSignFlag is : " + response.isSignFlag);
    }
}
