/*
 * Handles activity replies. It looks up the activity for the reply's cmdid through
 * ActivitiesManager and passes the whole response to its Init.
 */
using UnityEngine;
using ZendeLix;
public class ServerActivities : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {

        Debug.Log(response.cmdid
          + " recive response, the errorMsg is  : " + response.errorMsg);

        Activities temActivity = ActivitiesManager.Instance.CreateActivity(response.cmdid);
        // If no activity comes back, or its object is inactive in the hierarchy, an error is
        // logged and Init is skipped.
        if (temActivity == null || temActivity.gameObject.activeInHierarchy == false)
        {
            Debug.LogError(response.cmdid + " is null OR " + (temActivity == null ? "null" : temActivity.gameObject.name) + " is hide!");
            return;
        }
        temActivity.Init(response);
    }
}
