/*
 * Ends a gambling round. It asks RunControl for the reward first, and then calls
 * GamblingManager.SendMessage(true).
 */
using UnityEngine;
using ZendeLix;

public class ServerGamblingOver : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        Debug.Log("Gambling over");
        RunControl.Instance.GetReward();
        GamblingManager.Instance.SendMessage(true);

    }
}
