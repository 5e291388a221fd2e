/*
 * Handles activity configuration replies. It fetches the activity for cmdid from ActivitiesManager
 * and hands the response to its UpdateData.
 */
using UnityEngine;
using ZendeLix;
public class ServerActivitiesConf : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        Activities temActivity = ActivitiesManager.Instance.CreateActivity(response.cmdid);
        temActivity.UpdateData(response);
    }
}
