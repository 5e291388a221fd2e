/*
 * Decides at scene start whether to show the daily sign button animation, using the PlayerPrefs
 * key NowSign to hold the date on which the animation was last closed. A differing date opens the
 * animation and, while SendAndNoSign is still true, asks the server for sign effect info.
 * SendSignEffect.Response_MSG clears that flag and closes the animation when the server reports
 * the day as signed.
 */
using ZendeLix;
using TalviNia;
using UnityEngine;

public class SignAnimation : MonoBehaviour
{
    public static SignAnimation instance;

    private string today;
    private GameObject signAnimationGo;

    public static bool SendAndNoSign = true;

    void Start()
        {
            instance = this;
          SignAnimationCtrl();
        }

  private void SignAnimationCtrl()
  {
          today = System.DateTime.Now.ToLongDateString();
          string nowSignDate = string.Empty;
          if (!PlayerPrefs.HasKey("NowSign"))
          {
              // A first run stores a marker rather than a date, so a later start still sees a
              // mismatch until CloseSignLogoAnimation saves the current day.
              PlayerPrefs.SetString("NowSign", "签到动画");
              OpenSignAnimation();
              SendPlayerInfo();
          }
          else
          {
              nowSignDate = PlayerPrefs.GetString("NowSign");
              if (nowSignDate != today)
              {
                  if (SendAndNoSign)
                  {
                      SendPlayerInfo();
                  }
                  OpenSignAnimation();
              }
              else
              {
                  CloseSignLogoAnimation();
              }
          }
  }

  public void OpenSignAnimation()
        {
            signAnimationGo = GameHallSceneCtrl.Instance.LoadActivityButton();
            signAnimationGo.transform.position = GameHallSceneCtrl.Instance.singBut.transform.position;
        }

  public void CloseSignLogoAnimation()
        {
      PlayerPrefs.SetString("NowSign", today);
            // The Unity bool check skips both a missing object and an already destroyed one.
            if (signAnimationGo)
            {
                Destroy(signAnimationGo);
            }
        }
  private void SendPlayerInfo()
  {
      //Send Message To Server...
      PlayerRequest msg = TcpMsgManager.Instance.gameclient.CreateClientMessage(NetMsgDefine.REQUEST_SIGN_EFFECT_INFO,
          TcpMsgManager.Instance.gameclient.UserID);
      msg.cmdid = NetMsgDefine.REQUEST_SIGN_EFFECT_INFO;
      TcpMsgManager.Instance.gameclient.SendMessage(msg, null, () =>
      {
          Debug.Log("SignAnimation , send player level Info fail...");
      }, false);
  }
}
