/*
 * Panel for buying one prop with in-game currency. Show fills the labels from a PropItemInfo. Buy
 * then reads the price back from the Price label, so Show must run first. If funds are short, it
 * swaps to the diamond-shortage window. Otherwise it deducts and saves the currency, adds one
 * prop, refreshes the prop's count, and stores the prop's success callback. It then plays the
 * closing tween, and StyleStop runs that callback once the tween reports order 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZendeLix;

/// <summary>
/// 购买单个道具界面,道具上滑动到打开道具商店界面后点击购买道具显示的界面。
/// </summary>
public class BuyProp : MonoBehaviour {
    public delegate void BuySeccess();

	public UILabel TitleName;		//道具名称
	public UILabel Node;			//描述
	public UISprite PropIcon;		//道具图片
	public UILabel Price;			//道具价格

	public TweenPosTool buyTool;		//购买面板动画
	public TweenPosTool dialog;			//好友界面
	public TweenPosTool facebook;

    public UITweener tw;

    private PropItemInfo prop;
		
	private BaseUIInterface UIGame;

    public static BuySeccess OnSeccessfull;

	void Start()
	{
		// Defaults to the hall interface and switches to the in-game interface only when the scene
		// is GameScene.
		UIGame = UIGameHallInterface.instance;
		if (Application.loadedLevelName.Equals("GameScene"))
		{
			UIGame = UIGameInInterface.GetInstance();
		}
	}

    /// <summary>
    /// 插入道具相关信息
    /// </summary>
    /// <param name="item"></param>
    public void Show(PropItemInfo item)
    {
        prop = item;
        TitleName.text = Singleton<WordTool>.Instance.GetWord(item.mProp.Name);
        Price.text = item.mProp.Price.ToString();
        PropIcon.spriteName = item.PropIcon.spriteName;
        Node.text = Singleton<WordTool>.Instance.GetWord(item.mProp.Describe);
    }

    /// <summary>
    /// 购买操作
    /// </summary>
    public void Buy()
    {
        PlayerInfo package = PlayerInfo.GetInstence();
        int gold = package.GetCurrency();
        // The price is parsed from the label text that Show set; for example, with currency 50 and
        // a price of 80, the purchase stops and the shortage window opens instead.
        int needgold = System.Convert.ToInt32(Price.text);
        if (gold < needgold)  //第一判断是否有足够的金币购买
        {
            UIGame.BuyPropsWindow.gameObject.SetActive(false);
            UIGame.DiamondDeficiency.gameObject.SetActive(true);
            return;
        }

        //1>	扣除玩家的金币数并存储
        gold -= needgold;
        package.SavePlayerCurrency(gold);

        //2>	如果是游戏中打开的道具背包，则需要在打开的背包界面中把道具增加
        Singleton<PlayerPropMgr>.Instance.AddPropItem(prop.mProp.ID, 1, PlayerPropMgr.EPropType.GAME);
        IDictionary<int, int> mPropDir = new Dictionary<int, int>();

        int propNum = Singleton<PlayerPropMgr>.Instance.GetCount(prop.mProp.ID);
        if (mPropDir != null && mPropDir.Count > 0 && mPropDir.ContainsKey(prop.mProp.ID))
        {
            propNum = mPropDir[prop.mProp.ID];
        }
        prop.SetPropInfo(prop.mProp, propNum, true);

        //3>	游戏大厅界面购买，需要更新界面货币值
        if (Application.loadedLevelName.Equals("GameHall"))
        {
            ((UIGameHallInterface)UIGame).UpdatePlayerCurrency();
        }

        // The callback is static, so it is shared by every instance; StyleStop runs it once and
        // then clears it.
        OnSeccessfull = prop.BuySuccess;
        StartStyle();
    }

    /// <summary>
    /// Closing shares the same tween path, but OnSeccessfull is set only by a completed Buy, so a
    /// plain close runs no success callback.
    /// </summary>
    public void Close_Btn_OnClick()
    {
        StartStyle();
    }

    void StartStyle()
    {
        buyTool.StartTween(true);
        buyTool.OnFinish = StyleStop;
    }

    void StyleStop(int order)
    {
        if (order == 2)
        {
            if (Application.loadedLevelName.Equals("GameHall"))
            {
                ((UIGameHallInterface)UIGame).LevelReadyWindow.GetComponentInChildren<LevelDialogManager>().PanelAniEnd();
            }

            if (OnSeccessfull != null)
            {
                OnSeccessfull();
            }

            buyTool.gameObject.SetActive(false);
            OnSeccessfull = null;
            // The game time scale is put back to normal when the panel finishes closing.
            Time.timeScale = 1.0f;
        }
    }
	
	void OnEnable()
	{
        // Plays sound 20 each time the panel becomes active.
        Singleton<PlaySoundManager>.Instance.PlaySound(gameObject, 20);
	}
}
