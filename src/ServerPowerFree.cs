/*
 * Reads strengthInfo.serverTime from the reply into the static TimeString (a long). It then passes
 * that value to PowerManager.OnSuccess.
 */
using UnityEngine;
using ZendeLix;


public class ServerPowerFree : BaseServerMessage {

    //获得体力后服务器给的最新时间
    public static long TimeString;
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : "+response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        TimeString = response.strengthInfo.serverTime;
        PowerManager.instance.OnSuccess(TimeString);

        Debug.Log("ServerMessageTest Resonse_MSG cmd id is : "+response.cmdid);
    }
}
