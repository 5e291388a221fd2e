/*
 * Sells gold for real money through BuyCtrl. PayManager hooks BuySuccess and BuyFail onto the
 * shared BuyCtrl events and then starts the purchase. Each handler checks the callback's id and
 * code against the table-158 record for the stored itemID, and ignores callbacks that don't match.
 * A matching success credits gold and shows the success panel; a matching failure only logs. Both
 * handlers unhook themselves when they finish.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面（小界面）购买金币，需要人民币的。
/// </summary>
public class BuyGameGoldRMB : MonoBehaviour {

    public static BuyGameGoldRMB instance;
    public int itemID;
    public int gold;
    public int silver;
    public int entraGold;           //额外赠送的金币数量

    public GameObject self;          //本身GameObject

    public GameObject buySuccessUI;     //购买成功后的面板
    public GameObject buyFailUI;        //购买失败后的面板

    private string success;
    private string failed;
    private string close;
	// Use this for initialization
	void Start () {
        instance = this;
        self = gameObject;

        success = Singleton<WordTool>.Instance.GetWord(2528);       //获得文字提示
        failed = Singleton<WordTool>.Instance.GetWord(2529);
        close = Singleton<WordTool>.Instance.GetWord(2546);
	}
	 void OnDisable()
	 {
	 }
    /// <summary>
    /// 购买管理
    /// </summary>
    /// <param name="id">购买的物品的ID</param>
    public void PayManager(int id)
    {
        BuyCtrl.Instance.OnBuySuccess += BuySuccess;    //购买成功执行
        BuyCtrl.Instance.OnBuyFailed += BuyFail;        //购买失败执行

        string itemID="";                               //第三方购买 的ID
        
        switch (id)
        {
            case 1: itemID = "HSSX_Gold_001"; break;
            case 22: itemID = "HSSX_Gold_002"; break;
            case 3: itemID = "HSSX_Gold_180"; break;
            default: itemID = "HSSX_Gold_300"; break;
        }

        // When Buy returns false, the handlers are removed straight away, so repeated calls don't
        // stack extra subscriptions on the events.
        if (!BuyCtrl.Instance.Buy(id))//调用第三方购买
        {
            BuyCtrl.Instance.OnBuySuccess -= BuySuccess;    //如果失败就取消执行过程
            BuyCtrl.Instance.OnBuyFailed -= BuyFail;
        }
        // BuySuccess and BuyFail look up both tables with this field, so it must hold the
        // requested id by the time BuyCtrl raises either event.
        this.itemID = id;
    }
    /// <summary>
    /// 调用第三方购买成功后执行
    /// </summary>
    void BuySuccess(int id, string code)
    {
        ModelShopItem item = DataManager.Instance.GetModel<ModelShopItem>(123, itemID);
        if (item.MoneyJudge == 1)
        {
            ModelBuyId caseIddata = DataManager.Instance.GetModel<ModelBuyId>(158, this.itemID);
            // A mismatch returns early and leaves both handlers subscribed, so a callback for
            // another purchase doesn't detach them.
            if (caseIddata.ID != id || caseIddata.CodeId != code)
            {
                return;
            }
            FirstRecharge.HasFirstRecharge = true; //第一次充值记录
            // The bonus is added on top of the base amount; for example, gold 100 with entraGold
            // 20 adds 120.
            Singleton<PlayerPropMgr>.Instance.Gold += gold + entraGold;

            buySuccessUI.SetActive(true);

            Singleton<PlaySoundManager>.Instance.PlayTipSound();
            Debug.Log("成功购买了：" + item.Name);
        }
        BuyCtrl.Instance.OnBuySuccess -= BuySuccess;    //注意这里的最后执行
        BuyCtrl.Instance.OnBuyFailed -= BuyFail;
    }
    /// <summary>
    /// 购买失败后执行
    /// </summary>
    /// <param name="code"></param>
    void BuyFail(int id, string code)
    {
        ModelBuyId caseIddata = DataManager.Instance.GetModel<ModelBuyId>(158, this.itemID);
        if (caseIddata.ID != id || caseIddata.CodeId != code)
        {
            return;
        }

        Debug.Log("  购买 金币 失败 ！");


        BuyCtrl.Instance.OnBuySuccess -= BuySuccess;
        BuyCtrl.Instance.OnBuyFailed -= BuyFail;
    }
}
