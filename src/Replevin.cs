/*
 * Runs the paid revival: a click checks gold and either opens the no-money screen or sends a
 * replenish request to the server. A failed send or a return code of -1 opens the retry screen.
 * Success updates the sign UI, passes the -10 gold change to the sign rewards sender and refreshes
 * the shown money.
 */
using ZendeLix;
using UnityEngine;

/// <summary>
///   Class Name : Replevin
///   DESC : 
///   Resurgence Period  Rewards
///   When : Resurgence Button Has Been Clicked
/// </summary>
public class Replevin : MonoBehaviour
{
    private const int ReplevinMoney = -10;
    private static Replevin _replevin;

  public PlayerInfo package = PlayerInfo.GetInstence();


  public static Replevin GetInstance()
    {
      // Unity's overloaded null check also treats a destroyed component as null, so a new
      // GameObject is made in that case too.
      if (_replevin == null)
      {
        _replevin = new GameObject("Replevin").AddComponent<Replevin>();
      }
      return _replevin;
    }

	// Use this for initialization
	void Start () {
	}


  void OnClick()
  {
      // The threshold matches the 10 gold that ReplevinMoney takes away.
      if (PlayerPropMgr.Instance.Gold < 10)
        {
            GameHallSceneCtrl.Instance.LoadReplevinNoMoney();
        }
        else
        {
            //Send Message To Server;Minus 10 Gold
            TalviNia.PlayerRequest Request = TcpMsgManager.Instance.gameclient.CreateClientMessage(NetMsgDefine.RESPONSE_REPLENISH_MSG, TcpMsgManager.Instance.gameclient.UserID);
            Request.cmdid = NetMsgDefine.REQUEST_REPLENISH_MSG;
            TcpMsgManager.Instance.gameclient.SendMessage(Request, null, OnNetWorkFailure, true);
        }
  }


  public void OnNetWorkFailure()
  {
      GameHallSceneCtrl.Instance.LoadReplevinRepeaUI();
  }
  public void OnNetWorkSuccess(int replevin, int returnCode)
  {
      if (returnCode == -1)
      {
          Debug.Log("server return code is -1");
          OnNetWorkFailure();
          return;
      }
      UISign.uiSign.OnNetWorkSuccess(replevin, returnCode, -1);
      SignRewardsSend.GetInstance().replevinSend(Replevin.ReplevinMoney);
      if (GameHallSceneCtrl.Instance != null)
      {
          GameHallSceneCtrl.Instance.RefreshUIMoney();
      }
  }
}
