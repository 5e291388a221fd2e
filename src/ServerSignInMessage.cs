/*
 * Handles the sign-in response. It logs the response fields, keeps the sign day in the static
 * returnDay, and hands the day, result code and period day to UISign.
 */
using UnityEngine;

public class ServerSignInMessage : BaseServerMessage
{

    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static int returnDay;
    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        
        Debug.Log("SignInMessage Resonse_MSG cmd id is : " + response.cmdid);
        Debug.Log("response error code is : " + response.errorMsg);
        Debug.Log(response.resultcode + "response.resultcode");
        
        Debug.Log("response peroid day is : " + response.periodday);
        returnDay = response.signday;



        // UISign.uiSign is read as a static instance, so it must already be set when this response
        // arrives.
        UISign.uiSign.OnNetWorkSuccess(returnDay, response.resultcode, response.periodday);

        Debug.Log("服务器返回的要签哪一天="+returnDay);
    }
}
