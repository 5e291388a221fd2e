/*
 * Panel for redeeming an exchange code. SendMess stores the label text in static Msg and sends
 * command "0007". On success, AddProp grants the returned props and opens the PrizeOk panel, then
 * QueSendMess sends "0008" with the same Msg. The reward list lives in static fields of
 * ServerBaseMessageExpiry, and QueOk resets its length on close.
 */
using UnityEngine;
using TalviNia;

using ZendeLix;
using System;

public class prizes : MonoBehaviour {
    public PlayerInfo package;
    private static prizes _prizes;
    public UILabel Uilabel;
    public static string Msg;
 
    void Start()
	{

	}

    public static prizes GetInstance()
    {
        if (_prizes == null)
        {
            _prizes = new prizes();
        }
        return _prizes;
    }

	public void CloseBtn()
	{
		Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
		Destroy(this.gameObject);
	}


	void OnEnable()
	{
		// The Android back key closes this panel only while it is enabled. OnDisable clears the
		// binding so the key stops pointing at a destroyed panel.
		AndroidBackKey.Instance.ClickBackKey = CloseBtn;
	}
	void OnDisable()
	{
		AndroidBackKey.Instance.ClickBackKey = null;
	}


    public void SendMess()
    {
        Singleton<PlaySoundManager>.Instance.PlayButtonSound();
        // Msg is static so the follow-up "0008" request can reuse the code after this call
        // returns.
        Msg = Uilabel.text;
        PlayerRequest req = Singleton<TcpMsgManager>.Instance.gameclient.CreateClientMessage("0007", Singleton<TcpMsgManager>.Instance.gameclient.UserID);
        Debug.Log("UserId is : " + Singleton<TcpMsgManager>.Instance.gameclient.UserID);
        req.exchangeCode = Msg;
        req.versionNo = DynamicNetManager.Version;
        req.cmdid = "0007";
		// A failed send shows the network error tip via OnNetWorkFailure.
		Singleton<TcpMsgManager>.Instance.gameclient.SendMessage(req, null, OnNetWorkFailure, true);
    }

    public void QueSendMess()
    {
        PlayerRequest req = Singleton<TcpMsgManager>.Instance.gameclient.CreateClientMessage("0008", Singleton<TcpMsgManager>.Instance.gameclient.UserID);
        Debug.Log("UserId is : " + Singleton<TcpMsgManager>.Instance.gameclient.UserID);
        req.cmdid = "0008";
        req.exchangeCode = Msg;        
        Singleton<TcpMsgManager>.Instance.gameclient.SendMessage(req, null, OnFailure, true);
    }

    //使用兑换码后关闭
    public void QueOk() {
        Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
        // Zeroing len empties the prize grid the next time it is enabled.
        ServerBaseMessageExpiry.len = 0;
        Destroy(this.gameObject);

    }

    //收到服务器返回后 执行确认
    public void OnNetWorkSuccess()
    {
        AddProp();
        // Props are granted locally before the "0008" request is sent, so that request does not
        // block the reward.
        QueSendMess();
    }

    //提示信息
    public void ErrorMsg(string ErrorT) {
        Singleton<PlaySoundManager>.Instance.PlayTipSound();
		GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
        // The tip label is found by its hierarchy path, so LoadIsJoinNet must have created
        // JoinNetTip(Clone) under Camera just before.
        UILabel Tip = GameObject.Find("Camera/JoinNetTip(Clone)/LabelTip").GetComponent<UILabel>();
        Tip.text = ErrorT;
    }


    public void AddProp()
    {
        int CreateLenth=0;
        package = PlayerInfo.GetInstence();
        if (ServerBaseMessageExpiry.exchangerResult == 1)
        {
            // Result 1 grants every returned entry, while result 3 skips the last one. For
            // example, len 4 with result 3 adds entries 0 to 2. Any other result grants nothing
            // and opens no panel.
            CreateLenth=ServerBaseMessageExpiry.len;
        }
        else if (ServerBaseMessageExpiry.exchangerResult == 3)
        {
            CreateLenth=ServerBaseMessageExpiry.len-1;
        }
            if (ServerBaseMessageExpiry.exchangerResult == 1 || ServerBaseMessageExpiry.exchangerResult == 3)
            {
                for (int i = 0; i < CreateLenth; i++)
                {
                    Singleton<PlayerPropMgr>.Instance.AddPropItem(ServerBaseMessageExpiry.Expiryl[i], ServerBaseMessageExpiry.ExpiryCount[i], PlayerPropMgr.EPropType.GAME);
                }


                GameObject PrizeOk = Instantiate(Resources.Load("Prefabs/Prize/PrizeOk")) as GameObject;

                PrizeOk.transform.parent = GameObject.Find("Camera").transform;
                PrizeOk.transform.localPosition = new Vector3(0.0f, 0.0f, 10.0f);

                // The code-entry panel is removed by its clone name once the success panel is
                // shown.
                Destroy(GameObject.Find("Camera/Prize(Clone)"));

            }     
    }

    /// <summary>
    /// 联网失败执行
    /// </summary>
    public void OnNetWorkFailure()
    {
		GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
    }
    public void OnFailure()
    {

    }
}
