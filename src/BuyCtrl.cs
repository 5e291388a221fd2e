/*
 * Runs in-app purchases through the carrier billing SDKs and reports the outcome to listeners. Buy
 * loads a ModelBuyId record into bid and starts billing, passing this GameObject's name and
 * "OnBillingResult" as the callback target. OnBillingResult then routes to BuySuccess or
 * BuyFailed, and bid is cleared so the next Buy can start. Start must run first, because it sets
 * Instance, loads the saved spend total and initialises the platform channel.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using ZendeLix;

public class BuyCtrl : MonoBehaviour {
    /// <summary>
    /// Status codes as they appear in the second '|'-separated field of the billing result string.
    /// </summary>
    public struct BillingResult
    {
	    public const string NONE = "0";
	    public const string SUCCESS = "1";
	    public const string FAILED = "2";
	    public const string CANCELLED = "3";
    };
    public delegate void BuyItem(int id,string code);
    public event BuyItem OnBuySuccess;
    public event BuyItem OnBuyFailed;
    static BuyCtrl mBuyCtrl;
    /// <summary>
    /// Set in Start, so this is null until this component has started.
    /// </summary>
    public static BuyCtrl Instance
    {
        get
        {
            return mBuyCtrl;
        }
    }

    ModelBuyId bid;
    /// <summary>
    /// Running purchase total, written to PlayerPrefs under "TotalCostRMB" on every set and read
    /// back in Start.
    /// </summary>
    static int m_iTotalCostRMB = 0;

    public static int TotalCostRMB
    {
        get
        {
            return m_iTotalCostRMB;
        }
        set
        {
            m_iTotalCostRMB = value;
			
			PlayerPrefs.SetInt("TotalCostRMB", m_iTotalCostRMB);
        }
    }

    void Start()
    {
        m_iTotalCostRMB = PlayerPrefs.GetInt("TotalCostRMB", 0);
        mBuyCtrl = this;
		ZendeLix.Singleton<PlatformChannelMrg>.Instance.init ("Almighty", "YOUR_APP_ID", "YOUR_APP_KEY");
        CheckGameBackgroundMusic();
    }

    public bool Buy(int id)
    {
        // A non-null bid means a purchase is still waiting for its result, so a second call
        // returns false without billing.
        if (bid == null)
        {
            bid = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelBuyId>(158, id);
            string imsi = ZendeLix.Singleton<PlatformChannelMrg>.Instance.GetIMSI();
            // CM goes to the dedicated billing SDK with only its own code. Every other carrier
            // gets all three codes joined as CM:CU:CT2, and CodeId is then set from the matching
            // case.
            if (imsi == "CM")
            {
                CmBillingAndroid.Instance.DoBilling(true, true, bid.CodeIdCM, string.Empty, gameObject.name, "OnBillingResult");
                bid.CodeId = bid.CodeIdCM;
			}
			else
			{
                string codeIds = bid.CodeIdCM + ":" + bid.CodeIdCU + ":" + bid.CodeIdCT2;
                ZendeLix.Singleton<PlatformChannelMrg>.Instance.Pay(codeIds, bid.ProduceName, bid.ProduceSummary, string.Empty, gameObject.name, "OnBillingResult");
				switch(imsi)
                {
				case "CU": bid.CodeId = bid.CodeIdCU; break;
				case "CT": bid.CodeId = bid.CodeIdCT2; break;
				case "CM": bid.CodeId = bid.CodeIdCM; break;
				}
			    Debug.Log(imsi + "  " + bid.CodeId);
			}
            return true;
        }
        return false;
    }
    void OnBillingResult(string result)
    {
        Debug.Log("BillingResult=" + result);
        // Expects "code|status"; for example, "abc|1" gives v[0] "abc" and v[1] "1", which counts
        // as success.
        string[] v = result.Split('|');
        if (BillingResult.SUCCESS == v[1])
        {
            BuySuccess(bid.ID, v[0]);
        }
        else if (BillingResult.FAILED == v[1])
        {
            BuyFailed(bid.ID, v[0]);
        }
        else if (BillingResult.CANCELLED == v[1])
        {
            BuyFailed(bid.ID, v[0]);
        }
        bid = null;
    }
    public void BuySuccess(int id, string code)
    {
        // The spend total and the operation-client updates run only when a success listener is
        // subscribed, and they read bid's Money and ID, so bid must still be set here.
        if (OnBuySuccess != null)
        {
            OnBuySuccess(id, code);
            TotalCostRMB += bid.Money;

            ZendeLix.Singleton<OperationClient>.Instance.UpdatePlayerItemInfo("buygold/item", bid.ID, 1);
            ZendeLix.Singleton<OperationClient>.Instance.UpdatePlayerPaid(bid.Money);
        }
        bid = null;
    }
    public void BuyFailed(int id, string code)
    {
        if (OnBuyFailed != null)
        {
            OnBuyFailed(id, code);
        }
        bid = null;
    }
    public void Exit()
    {
		ZendeLix.Singleton<PlatformChannelMrg>.Instance.Exit ();
    }

    //Check The Music is opened or closed
    void CheckGameBackgroundMusic()
    {
        bool flag = true;

        // When the billing SDK reports music as disabled, scene and sound volume are stopped.
        flag = CmBillingAndroid.Instance.IsMusicEnabled();

        if (!flag)
        {
            Singleton<PlaySoundManager>.Instance.StopSceneVolume();
            Singleton<PlaySoundManager>.Instance.PauseSoundVolume();
        }
    }
}
