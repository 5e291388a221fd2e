/*
 * Handles the gambling response. Unless the result code is -1, it makes sure the gambling panel
 * exists, starts RunControl with the lottery info, and gives it a callback that sends the
 * gambling-over request.
 */
using UnityEngine;
using ZendeLix;

public class ServerGambling : BaseServerMessage
{
    public override void Parse(TalviNia.ServerResponse response)
    {
        Debug.Log("deal with server response : " + response.cmdid);
    }

    public static void Response_MSG(TalviNia.ServerResponse response)
    {
        // A result code of -1 returns here, so no panel is created and RunControl is not started
        // or given a callback.
        if (response.resultcode == -1)
        {
            Debug.LogError("The game server threw an exception and could not process the request ! 请找李明，哈哈~");
            return;
        }
        // The panel is created only while GamblingUI is null and is reused by later responses; it
        // sits under the main camera, 300 units along local z.
        if(GameHallSceneCtrl.Instance.GamblingUI == null)
        {
            GameHallSceneCtrl.Instance.GamblingUI = Singleton<CreateObj>.Instance.CreateObjByString(Camera.main.transform,"Prefabs/Gambling/Panel");
            GameHallSceneCtrl.Instance.GamblingUI.transform.localPosition = new Vector3(0,0,300);
        }
      

        RunControl.Instance.Init(response.lotteryInfo);
        // Each response sets the callback anew. When it runs, it sends REQUEST_GAMBLING_OVER and
        // passes SendMessage a delegate that calls LoadIsJoinNet(2520).
        RunControl.Instance.Callback = delegate()
        {
            TalviNia.PlayerRequest request = TcpMsgManager.Instance.gameclient.CreateClientMessage(NetMsgDefine.REQUEST_GAMBLING_OVER,TcpMsgManager.Instance.gameclient.UserID);
            request.cmdid = NetMsgDefine.REQUEST_GAMBLING_OVER;
            request.lotteryReqType = 1;
            TcpMsgManager.Instance.gameclient.SendMessage(request, null,delegate()
            {
     
                GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
            },true);
        };

    }
}
