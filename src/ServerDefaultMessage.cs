/*
 * Fallback reply handler; both entry points just log the cmdid.
 */
using UnityEngine;

public class ServerDefaultMessage : BaseServerMessage {
   
    public override void Parse(TalviNia.ServerResponse response) {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response) {
        Debug.Log("default message Resonse_MSG cmd id is : " + response.cmdid);
    }
}
