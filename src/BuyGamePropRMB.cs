/*
 * Buys an in-game prop for real money using the same BuyCtrl event pattern as the gold purchase.
 * PayManager subscribes the two handlers, starts Buy, and keeps the requested id in itemID for the
 * table lookups. On a matching success, it adds one prop of that id to the game inventory and
 * refreshes the props button.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面（小界面）在游戏中购买道具。
/// </summary>
public class BuyGamePropRMB : MonoBehaviour {
    public static BuyGamePropRMB instance;
    public int itemID;
    public int gold;
    public int silver;
    public int entraGold;           //额外赠送的金币数量

    private string success;
    private string failed;
    private string close;
	// Use this for initialization
	void Start () {
        instance = this;
        success = Singleton<WordTool>.Instance.GetWord(2549);       //获得文字提示
        failed = Singleton<WordTool>.Instance.GetWord(2550);
        close = Singleton<WordTool>.Instance.GetWord(2546);
	}

    private void OnDisable()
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
        // If Buy returns false, both handlers are detached at once, so they don't accumulate on
        // the shared events.
        if (!BuyCtrl.Instance.Buy(id))//调用第三方购买
        {
            BuyCtrl.Instance.OnBuySuccess -= BuySuccess;    //如果失败就取消执行过程
            BuyCtrl.Instance.OnBuyFailed -= BuyFail;
        }
        this.itemID = id;
    }
    /// <summary>
    /// 调用第三方购买成功后执行.
    /// </summary>
    void BuySuccess(int id, string code)
    {
        ModelShopItem item = DataManager.Instance.GetModel<ModelShopItem>(123, itemID);
        if (item.PropType == 1)
        {
            // The id and code from the callback must match the table-158 record for itemID;
            // otherwise the callback is ignored and the handlers stay attached.
            ModelBuyId caseIddata = DataManager.Instance.GetModel<ModelBuyId>(158, this.itemID);
            if (caseIddata.ID != id || caseIddata.CodeId != code)
            {
                return;
            }
            Singleton<PlayerPropMgr>.Instance.AddPropItem(itemID, 1, PlayerPropMgr.EPropType.GAME);
            PropsButton.instance.UsedPropsTools();
            Debug.Log("成功购买了：" + item.Name);
			
			// Unsubscribing happens only inside the PropType 1 branch, so for other prop types
			// both handlers remain on the events.
			BuyCtrl.Instance.OnBuySuccess -= BuySuccess;
			BuyCtrl.Instance.OnBuyFailed -= BuyFail;
		}
    }
    /// <summary>
    /// 购买失败后执行
    /// </summary>
    void BuyFail(int id, string code)
    {
        ModelBuyId caseIddata = DataManager.Instance.GetModel<ModelBuyId>(158, this.itemID);
        if (caseIddata.ID != id || caseIddata.CodeId != code)
        {
            return;
        }

        Debug.Log(" 游戏中 购买 道具 失败 ！");

        BuyCtrl.Instance.OnBuySuccess -= BuySuccess;
		BuyCtrl.Instance.OnBuyFailed -= BuyFail;
    }
}
