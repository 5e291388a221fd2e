/*
 * Drives the stamina-restore panel. Each frame, RestoreStrength refreshes the current/max stamina
 * text, the countdown label and three bottle slots (+1, +5, +30), switching each slot between a
 * use caption and a buy caption according to the player's owned count. Its button handlers do one
 * of three things: spend gold to add a bottle, spend a bottle to add stamina, or spend 6 gold per
 * missing point to fill stamina. Bottle prices are read from the shop table in Start, before any
 * handler can use them. TimeHelper stores a timestamp in PlayerPrefs and reports the time elapsed
 * since it, and UnityPush passes the seconds until stamina is full to an Android activity. The
 * smaller behaviours open the lottery, fill prize labels from server results, or forward a prize
 * button click.
 */
using UnityEngine;
using ZendeLix;
using System;
/// <summary>
/// 体力恢复
/// </summary>
public class RestoreStrength : MonoBehaviour
{
    /// <summary>
    /// Taken once when the component is created and used for most stamina reads and writes here;
    /// the bottle handlers fetch PlayerInfo.GetInstence() again themselves.
    /// </summary>
    private PlayerInfo PlayerMessage = PlayerInfo.GetInstence();
    /// <summary>
    /// Backing field for Instance, filled on first access.
    /// </summary>
    private static RestoreStrength instance;
    /// <summary>
    /// Reused by InitBottlePrice for three table lookups; only each row's Cost is kept.
    /// </summary>
    private ModelShopItem mBottle;
    /// <summary>
    /// Cost of shop item 14, the item PropLittle buys and HaveProp prices on the +1 slot.
    /// </summary>
    private int littlePrice;
    /// <summary>
    /// Cost of shop item 4, the item PropMiddle buys and HaveProp prices on the +5 slot.
    /// </summary>
    private int middlePrice;
    /// <summary>
    /// Cost of shop item 5, the item PropLow buys and HaveProp prices on the +30 slot.
    /// </summary>
    private int bigPrice;
    /// <summary>
    /// Countdown text, copied each frame from the game-scene string or from StrengIcon and cut to
    /// five characters.
    /// </summary>
    public UILabel RestoreStrengthTime;
    public UILabel StrengthValue;
    public UILabel BuyStrength;
    /// <summary>
    /// Indexes 0 to 2 are the +1, +5 and +30 slot icons; HaveProp swaps their sprite between the
    /// owned look and the buy look.
    /// </summary>
    public UISprite[] Gold = new UISprite[3];
    /// <summary>
    /// Indexes 0 to 2 hold each slot's use/buy caption, and indexes 3 to 5 hold the owned count for
    /// the same slot.
    /// </summary>
    public UILabel[] PropLabel = new UILabel[6];
    private StrengIcon strengicon;
    public UISprite GoldIcon;//金币图标
    /// <summary>
    /// RandomGoldSprite writes all three fields together, so they always hold the same value, 0 or
    /// 1.
    /// </summary>
    public static int RandomSprite = 0;
    public static int RandomSpriteT = 0;
    public static int RandomSpriteF = 0;
    /// <summary>
    /// Only checked and cleared in the two close handlers, where its onEnd callback is dropped
    /// before effects are cleared.
    /// </summary>
    private UIEffectAnchor effect;
    public GameObject Fuzz1;
    public GameObject Fuzz2;
    private PlayerPropMgr playerMgr;
    public GameObject friendBg;

    /// <summary>
    /// The scene search repeats on every access until an active RestoreStrength is found; after
    /// that the cached one is returned.
    /// </summary>
    public static RestoreStrength Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = FindObjectOfType<RestoreStrength>();
            }

            return instance;
        
        }
    }

    /// <summary>
    /// Start fills playerMgr, the prices and strengicon, which the handlers and Update rely on,
    /// then starts the once-per-second random icon pick.
    /// </summary>
    void Start()
    {

        playerMgr = Singleton<PlayerPropMgr>.Instance;

        InitBottlePrice();
        // Searched only under the main camera; outside GameScene, Update reads its StrengthTime
        // every frame.
        strengicon = Camera.main.transform.GetComponentInChildren<StrengIcon>();
        // 开启随机体力回复金额图标
        InvokeRepeating("RandomGoldSprite", 0, 1);

    }
    // 随机体力回复金额图标函数
    void RandomGoldSprite()
    {
        // The integer Range excludes its upper bound, so the value is 0 or 1.
        int RandomSpriteNum=UnityEngine.Random.Range(0, 2);
        RandomSprite = RandomSpriteNum;
        RandomSpriteT = RandomSpriteNum;
        RandomSpriteF = RandomSpriteNum;
    }
    void Update()
    {
        // While free plays remain, the panel shows infinity with the free timer and skips all slot
        // and button updates below.
        if (PowerFree.instance.GetFreeNum > 0)
        {
            StrengthValue.text = "∞";
            StrengthValue.fontSize = 100;
            RestoreStrengthTime.text = PowerFree.instance.TimeLabel;
        }
        else
        {
            StrengthValue.text = PowerValue();
            if (Application.loadedLevelName == "GameScene")
            {
                // In the game scene the timer comes from GameHallAgain; text longer than five
                // characters is cut, e.g. "12:34:56" becomes "12:34".
                RestoreStrengthTime.text = GameHallAgain.GameScencePower;
                if (RestoreStrengthTime.text.Length > 5)
                {
                    RestoreStrengthTime.text = GameHallAgain.GameScencePower.Substring(0, 5);
                }
            }
            else
            {
                RestoreStrengthTime.text = strengicon.StrengthTime.text;
                // Only text of exactly eight characters is cut, e.g. "00:49:59" becomes "00:49";
                // any other length is shown as it is.
                if (RestoreStrengthTime.text.Length == 8)
                {
                    RestoreStrengthTime.text = RestoreStrengthTime.text.Substring(0, 5);
                }
            }
            // At full stamina the button shows the start caption and the gold icon is hidden;
            // otherwise the button shows the refill cost.
            if (PlayerMessage.GetPower() >= Power.MaxPower)//体力条满了，消失图片
            {
                BuyStrength.text = "开始游戏";
                GoldIcon.gameObject.SetActive(false);
            }
            else
            {
                GoldIcon.gameObject.SetActive(true);
                StreingthNeedGold();
            }
            // The slots are refreshed every frame, so purchases and uses show up without any
            // explicit refresh call.
            HaveProp();
            // When PowerSign is 1 and stamina is at least 5, this block runs after the one above
            // and overwrites its button text and gold icon, using the continue caption in the game
            // scene; this state therefore takes priority over the refill cost.
            if (PlayerMessage.GetPower() >= 5 && LevelDialogManager.PowerSign == 1)
            {
                BuyStrength.text = "开始游戏";
                StrengthValue.text = PowerValue();
                if (Application.loadedLevelName == "GameScene")
                {
                    BuyStrength.text = "继续游戏";
                    RestoreStrengthTime.text = GameHallAgain.GameScencePower;
                    if (RestoreStrengthTime.text.Length > 5)
                    {
                        RestoreStrengthTime.text = GameHallAgain.GameScencePower.Substring(0, 5);
                    }
                }
                else
                {
                    RestoreStrengthTime.text = strengicon.StrengthTime.text;
                    if (RestoreStrengthTime.text.Length == 8)
                    {
                        RestoreStrengthTime.text = RestoreStrengthTime.text.Substring(0, 5);
                    }
                }
                GoldIcon.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Each click takes one step. If no +1 bottle is owned, it buys one shop item 14 for
    /// littlePrice or opens the lack-of-gold panel. If one is owned, it adds 1 stamina and spends
    /// the bottle, unless stamina is already full. A later click takes the use branch only once the
    /// count for value 1 is positive.
    /// </summary>
    public void PropLittle()
    {
        if (playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 1) <= 0)
        {
            int GoldNum = Singleton<PlayerPropMgr>.Instance.Gold;
            Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
            // The test is strictly less than, so gold equal to the price is enough; e.g. 30 gold
            // at price 30 leaves 0.
            if (GoldNum < littlePrice)//金币不足
            {
                Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                Singleton<UIEffectManger>.Instance.ClearEffect();
                if (Application.loadedLevelName == "GameScene")
                {
                    Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
                else
                {
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
            }
            else//足够
            {

                Singleton<PlaySoundManager>.Instance.PlayButtonSound();
                // The new total is written back as a whole value, not as a delta.
                GoldNum -= littlePrice;
                Singleton<PlayerPropMgr>.Instance.Gold = GoldNum;
                playerMgr.AddPropItem(14, 1, PlayerPropMgr.EPropType.GAME);
                Singleton<UIEffectManger>.Instance.ClearEffect();

            }

        }
        else
        {
            PlayerInfo PlayerMsg = PlayerInfo.GetInstence();
            int propNum = playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 1);
            // Re-reads the same count the outer condition has already found to be positive.
            if (propNum <= 0)
            {
                return;
            }
            int power = PlayerInfo.GetInstence().GetPower();
            // At full stamina the bottle is kept and the stamina-full panel opens instead.
            if (power >= Power.MaxPower)
            {
                Singleton<PlaySoundManager>.Instance.PlayTipSound();
                GameHallSceneCtrl.Instance.LoadStrengFull();

            }
            else
            {

                // Stamina is raised before the bottle is consumed.
                PlayerMsg.AddPlayerPower(1);
                playerMgr.UseProp(PlayerPropMgr.EItemType.PHYSICAL, 1, PlayerPropMgr.EPropType.GAME, false);
                propNum--;

            }
        }



    }
    /// <summary>
    /// Same flow as PropLittle for the +5 slot: it buys shop item 4 at middlePrice, or, when a
    /// bottle is owned, adds 5 stamina and spends one bottle.
    /// </summary>
    public void PropMiddle()
    {
        if (playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 5) <= 0)
        {
            Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
            int GoldNum = Singleton<PlayerPropMgr>.Instance.Gold;
            if (GoldNum < middlePrice)//金币不足
            {
                Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                Singleton<UIEffectManger>.Instance.ClearEffect();
                if (Application.loadedLevelName == "GameScene")
                {
                    Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
                else
                {
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
            }
            else//足够
            {
                Singleton<PlaySoundManager>.Instance.PlayButtonSound();
                GoldNum -= middlePrice;
                Singleton<PlayerPropMgr>.Instance.Gold = GoldNum;
                playerMgr.AddPropItem(4, 1, PlayerPropMgr.EPropType.GAME);
                Singleton<UIEffectManger>.Instance.ClearEffect();

            }
        }
        else
        {
            PlayerInfo PlayerMsg = PlayerInfo.GetInstence();
            int propNum = playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 5);
            if (propNum <= 0)
            {
                return;
            }
            int power = PlayerMsg.GetPower();
            if (power >= Power.MaxPower)
            {
                Singleton<PlaySoundManager>.Instance.PlayTipSound();
                GameHallSceneCtrl.Instance.LoadStrengFull();

            }
            else
            {

                PlayerMsg.AddPlayerPower(5);
                playerMgr.UseProp(PlayerPropMgr.EItemType.PHYSICAL, 5, PlayerPropMgr.EPropType.GAME, false);
                propNum--;

            }
        }
    }
    /// <summary>
    /// Same flow for the +30 slot with shop item 5 at bigPrice. Unlike the other two, the
    /// lack-of-gold branch here does not clear UI effects and returns straight after opening the
    /// panel.
    /// </summary>
    public void PropLow()
    {
        if (playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 30) <= 0)
        {
            int GoldNum = Singleton<PlayerPropMgr>.Instance.Gold;
            Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
            if (GoldNum < bigPrice)//金币不足
            {
                Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                if (Application.loadedLevelName == "GameScene")
                {
                    Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
                else
                {
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
                return;
            }
            else//足够
            {
                Singleton<PlaySoundManager>.Instance.PlayButtonSound();
                GoldNum -= bigPrice;
                Singleton<PlayerPropMgr>.Instance.Gold = GoldNum;
                playerMgr.AddPropItem(5, 1, PlayerPropMgr.EPropType.GAME);
                Singleton<UIEffectManger>.Instance.ClearEffect();
            }


        }
        else
        {
            PlayerInfo PlayerMsg = PlayerInfo.GetInstence();
            int propNum = playerMgr.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 30);
            if (propNum <= 0)
            {
                return;
            }
            int power = PlayerMsg.GetPower();
            if (power >= Power.MaxPower)
            {
                Singleton<PlaySoundManager>.Instance.PlayTipSound();
                GameHallSceneCtrl.Instance.LoadStrengFull();

            }
            else
            {

                PlayerMsg.AddPlayerPower(30);
                playerMgr.UseProp(PlayerPropMgr.EItemType.PHYSICAL, 30, PlayerPropMgr.EPropType.GAME, false);
                propNum--;


            }
        }

    }

    /// <summary>
    /// Handles the three slots, for counts 1, 5 and 30. An owned slot shows "use +N"; otherwise it
    /// shows the buy caption with the cost read fresh from the shop table. The count label is
    /// written in both branches, so a slot being bought shows its count. friendBg is hidden only in
    /// the owned +1 case.
    /// </summary>
    public void HaveProp()
    {

        // The presence check uses the two-argument count overload, while the label shows the
        // three-argument overload with the GAME type.
        if (Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, 1) > 0)
        {
            Gold[0].gameObject.SetActive(true);
            friendBg.SetActive(false);
			Gold [0].GetComponent<UISprite> ().spriteName = "gmtl_icon_02";
            PropLabel[0].text = "使用+1";
            PropLabel[3].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 1) + string.Empty;
        }
        else //购买
        {
            Gold[0].gameObject.SetActive(true);
            Gold[0].GetComponent<UISprite>().spriteName = "djdzgm_icon_01";

            // Read from the table on every frame, separately from the littlePrice cached in Start,
            // although both come from item 14.
            ModelShopItem littleItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 14);
            PropLabel[0].text = "购买-" + littleItem.Cost;
            PropLabel[3].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 1) + string.Empty;
        }
        if (Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, 5) > 0)
        {
            Gold[1].gameObject.SetActive(true);
			Gold[1].GetComponent<UISprite>().spriteName = "gmtl_icon_02";
            PropLabel[1].text = "使用+5";
            PropLabel[4].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 5) + string.Empty;
        }
        else
        {
            Gold[1].gameObject.SetActive(true);
            Gold[1].GetComponent<UISprite>().spriteName = "djdzgm_icon_01";
            ModelShopItem middleItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 4);
            PropLabel[1].text = "购买-" + middleItem.Cost;
            PropLabel[4].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 5) + string.Empty;
        }
        if (Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, 30) > 0)
        {
            Gold[2].gameObject.SetActive(true);
			Gold[2].GetComponent<UISprite>().spriteName = "gmtl_icon_02";
            PropLabel[2].text = "使用+30";
            PropLabel[5].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 30) + string.Empty;
        }
        else
        {
            Gold[2].gameObject.SetActive(true);
            Gold[2].GetComponent<UISprite>().spriteName = "djdzgm_icon_01";
            ModelShopItem bigItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 5);
            PropLabel[2].text = "购买-" + bigItem.Cost;
            PropLabel[5].text = Singleton<PlayerPropMgr>.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.PHYSICAL, PlayerPropMgr.EPropType.GAME, 30) + string.Empty;
        }
    }

    /// <summary>
    /// Cost = missing points × 6; e.g. 3 points below Power.MaxPower gives "18补满体力".
    /// </summary>
    public void StreingthNeedGold()
    {
        int goldnumber = 0;
        goldnumber = (Power.MaxPower - PlayerMessage.GetPower()) * 6;
        BuyStrength.text = goldnumber + "补满体力";
    }
    //金币直接回复体力满值
    public void GoldBuyStrength()
    {
        // The panel closes instead of buying in two cases: stamina is already full, or PowerSign
        // is 1 with at least 5 stamina. In the second case the sign is also reset to 0.
        if ((PlayerMessage.GetPower() >= 5 && LevelDialogManager.PowerSign == 1) || PlayerMessage.GetPower() >= Power.MaxPower)
        {
            Singleton<PlaySoundManager>.Instance.PlayTipSound();
            FuzzyScript.instance.PowerReady();
            if (PlayerMessage.GetPower() >= 5 && LevelDialogManager.PowerSign == 1)
            {
                LevelDialogManager.PowerSign = 0;
            }
            Close_Btn_Strenth();
        }
        else if (Power.MaxPower - PlayerMessage.GetPower() > 0)
        {
            int GoldNum = Singleton<PlayerPropMgr>.Instance.Gold;
            // The price is recomputed from current stamina; e.g. 4 missing points need 24 gold,
            // and exactly 24 gold succeeds, leaving 0.
            if (GoldNum >= (Power.MaxPower - PlayerMessage.GetPower()) * 6)//金币足够，扣除金币，体力为满
            {
                Singleton<PlaySoundManager>.Instance.PlayButtonSound();
                GoldNum -= (Power.MaxPower - PlayerMessage.GetPower()) * 6;
                Singleton<PlayerPropMgr>.Instance.Gold = GoldNum;
                // Both this amount and the charge above read stamina before it is raised, so the
                // points added match the points paid for.
                PlayerMessage.AddPlayerPower((Power.MaxPower - PlayerMessage.GetPower()));
            }
            else//金币不足
            {
                Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                Singleton<UIEffectManger>.Instance.ClearEffect();
                if (Application.loadedLevelName == "GameScene")
                {
                    Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound();
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
                else
                {
                    GameHallSceneCtrl.Instance.OpenLackGold();
                }
            }

        }
    }

    /// <summary>
    /// 当前体力/最大体力的显示字符串
    /// </summary>
    public string PowerValue()
    {
        // The maximum shown comes from MAXPhysical in system row (2, 1), not from the
        // Power.MaxPower used by the buy logic; negative stamina shows as 0, e.g. "0/5".
        ModelSystem MaxPower = Singleton<DataManager>.Instance.GetModel<ModelSystem>(2, 1);
        int powermax = MaxPower.MAXPhysical;
        int power = PlayerInfo.GetInstence().GetPower();
        if (power < 0)
        {
            power = 0;
        }
        return power + "/" + powermax;
    }
    //游戏道具数值
    private void InitBottlePrice()
    {

        GameHallSceneCtrl.IsFuzz(Fuzz1, Fuzz2);

        // Prices are read once here; HaveProp re-reads costs from the table for display on every
        // call.
        mBottle = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 14);
        littlePrice = mBottle.Cost;
        mBottle = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 4);
        middlePrice = mBottle.Cost;
        mBottle = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 5);
        bigPrice = mBottle.Cost;

    }

    void OnEnable()
    {

        // While the panel is enabled, the Android back key closes it. The assignment replaces any
        // earlier handler, and OnDisable clears it again.
        AndroidBackKey.Instance.ClickBackKey = Close_Btn_Strenth;
    }
    void OnDisable()
    {

        AndroidBackKey.Instance.ClickBackKey = null;
    }
    /// <summary>
    /// Shared close path for the back key and GoldBuyStrength. It resets ShopMark to 2 and
    /// PowerSign to 0, clears effects and hides the panel without destroying it. In the game scene
    /// it also destroys the pause button clone and hides FuzzyScript's obj.
    /// </summary>
    public void Close_Btn_Strenth()
    {

        Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
        ShopButton.ShopMark = 2;
        LevelDialogManager.PowerSign = 0;
        if (effect != null)
            effect.onEnd = null;
        Singleton<UIEffectManger>.Instance.ClearEffect();
        StyleStop(2);
        if (Application.loadedLevelName == "GameScene")
        {
            // The first Find only tests that the clone exists; the second Find fetches it for
            // Destroy.
            if (GameObject.Find("ButPause(Clone)"))
                Destroy(GameObject.Find("ButPause(Clone)").gameObject);
        }
        if (Application.loadedLevelName == "GameScene")
            if (FuzzyScript.instance.obj)
            {
                FuzzyScript.instance.obj.gameObject.SetActive(false);
            }
    }
    /// <summary>
    /// Close-button variant. In the game scene, if the next-game or prop flag is set, it switches
    /// to the loading screen and clears both flags; it leaves FuzzyScript's obj alone and hides the
    /// panel last.
    /// </summary>
    public void Close_Btn_Click()
    {

        Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
        ShopButton.ShopMark = 2;
        LevelDialogManager.PowerSign = 0;
        if (effect != null)
            effect.onEnd = null;
        Singleton<UIEffectManger>.Instance.ClearEffect();

        if (Application.loadedLevelName == "GameScene")
        {
            if (GameButton.IsNextGame || Prop.IsOnclick)
            {
                ScreenManager.Instance.ChangeScreen(this, "GAMEHALL", "LOADING", null);
                GameButton.IsNextGame = false;
                Prop.IsOnclick = false;

            }


        }
        if (Application.loadedLevelName == "GameScene")
        {
            if (GameObject.Find("ButPause(Clone)"))
                Destroy(GameObject.Find("ButPause(Clone)").gameObject);
        }



        StyleStop(2);
    }
    /// <summary>
    /// Reached through StyleStop(1); it only clears UI effects.
    /// </summary>
    private void SelectEffect()
    {
        Singleton<UIEffectManger>.Instance.ClearEffect();

    }
    /// <summary>
    /// 显示界面
    /// </summary>
    private void StyleStop(int order)
    {
        // An order of 1 clears effects, 2 hides the panel, and any other value does nothing.
        switch (order)
        {
            case 1:
                SelectEffect();
                break;
            case 2:
                this.gameObject.SetActive(false);
                //这里改成隐藏界面，而不能摧毁，切换场景的时候再销毁
                break;
        }
    }
}
/// <summary>
/// C#方法
/// 通过属性对时间进行操作
/// </summary>
public class TimeHelper : Singleton<TimeHelper>
{
    /// <summary>
    /// PlayerPrefs key that holds the last saved time as a string.
    /// </summary>
    const string LastTimeKey = "LastTime";
    System.DateTime m_sLastTime;
    /// <summary>
    /// The getter reads and parses PlayerPrefs on every access; with nothing stored it falls back
    /// to the current time, so the elapsed span is close to zero. Both ToString and Parse use the
    /// current culture.
    /// </summary>
    public System.DateTime LastTime
    {
        get
        {
            string timeStr = PlayerPrefs.GetString(LastTimeKey, System.DateTime.Now.ToString());
            m_sLastTime = DateTime.Parse(timeStr);
            return m_sLastTime;
        }
        set
        {
            m_sLastTime = value;
            PlayerPrefs.SetString(LastTimeKey, m_sLastTime.ToString());
        }
    }

    public TimeSpan timespan()
    {
        // Elapsed time since the stored stamp; e.g. saved at 10:00:00 and read at 10:05:00 gives
        // 300 seconds.
        TimeSpan span = System.DateTime.Now - LastTime;
        // Only an exact zero is replaced, with 360 seconds; any other span, even a negative one,
        // is returned unchanged.
        if (span.TotalSeconds == 0)
        {
            span = TimeSpan.FromSeconds(360);      //真机有时会获得断线的时间为00：00：00
        }
        return span;
    }
    /// <summary>
    /// 当断线时，记录系统时间
    /// </summary>
    public void Save()
    {
        // Set through the property, so the value is also stored in PlayerPrefs and read back later
        // by timespan().
        LastTime = System.DateTime.Now;
    }
}
/// <summary>
/// Talks to the Android player activity through AndroidJavaClass, so these calls need an Android
/// build whose activity defines the called Java methods.
/// </summary>
public class UnityPush : MonoBehaviour
{
    public UnityPush()
    {
    }
    string ServiceName;
    void Start()
    {
        AndroidJavaClass Act = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = Act.GetStatic<AndroidJavaObject>("currentActivity");
        ServiceName = "com.evronor.hssx.push.AndroidPushService";
        // The activity method receives the activity itself and the service name.
        currentActivity.Call("isServiceRunning", currentActivity, ServiceName);
    }
    /// <summary>
    /// 再用户进入游戏，再退出游戏的时候弹出泡泡
    /// </summary>
    public static void AndroidPush()
    {
        // Needs a stored "PowerTime" value that DateTime.Parse can read.
        DateTime lastTime = DateTime.Parse(PlayerPrefs.GetString("PowerTime"));
        TimeSpan elapsed = System.DateTime.Now - lastTime;
        int secondsPerPower = 50 * 60;//每点体力的恢复时间
        // Seconds until stamina is full = 3000 × missing points − elapsed seconds; e.g. 4 missing
        // points with 1000 s elapsed gives 11000. If more time has passed, the value is negative
        // and is passed on as it is.
        int RecSpan = secondsPerPower * (Power.MaxPower - PlayerInfo.GetInstence().GetPower()) - (int)elapsed.TotalSeconds;
        AndroidJavaClass Act = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = Act.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("StartNewService", currentActivity, RecSpan);

    }
    void Update()
    {
    }

}
/// <summary>
/// 活动剩余领取抽奖次数时的抽奖按钮
/// </summary>
public class CJPD : MonoBehaviour
{
    void Start()
    {
    }
    /// <summary>
    /// Unlocks the lottery for LastClearedLevelID 16 or more: in the game scene it shows tip 2554,
    /// elsewhere it messages GamblingManager, destroys the level object and hides the shop list. At
    /// 15 or below it shows tip 2553.
    /// </summary>
    public void IsLeve()
    {
        if (PlayerInfo.GetInstence().LastClearedLevelID > 15)
        {
            if (Application.loadedLevelName == "GameScene")
            {
                GameHallSceneCtrl.Instance.LoadTipCJ(2554);
            }
            else
            {
                Singleton<GamblingManager>.Instance.SendMessage(true);
                Destroy(GameHallSceneCtrl.Instance.m_gLevelRead);
                if (GameHallSceneCtrl.Instance.m_shopList)
                {
                    GameHallSceneCtrl.Instance.m_shopList.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            GameHallSceneCtrl.Instance.LoadTipCJ(2553);
        }
    }
    void WordTip()
    {
        // Same behaviour as IsLeve.
        IsLeve();
    }
}
/// <summary>
/// 活动剩余领取抽奖次数时的滚动公告
/// </summary>
public class PrizeIcoManage : MonoBehaviour
{
    public UISprite PropIc;
    public UISprite NoticeIc;

    public UILabel label;
    public UILabel notic;

    public UITexture DressIcon;
    private string url;
    private ServerNoticeMessage ServerNotic;
    void Start()
    {
    }
    public void Label()
    {
        // The notice row is picked by GameHallScene.Type; title and context are joined without a
        // separator.
        ModelNotice notice = ZendeLix.Singleton<DataManager>.Instance.GetModel<ModelNotice>(127, GameHallScene.Type);
        notic.text = notice.title + notice.context;
    }
    /// <summary>
    /// Branches on exchangerResult. A value of 2 shows the dress; 1 shows entry Num of Expiryl and
    /// ExpiryCount. Any other value shows the dress for Num 0 and entry Num−1 otherwise, e.g. Num 3
    /// shows entry 2.
    /// </summary>
    public void PrizeInit(int Num)
    {
        if (ServerBaseMessageExpiry.exchangerResult == 2)//传入礼盒玩家没有此道具
        {
            IsHaveDress();
        }
        else if (ServerBaseMessageExpiry.exchangerResult == 1)
        {
            ModelShopItem model = Singleton<DataManager>.Instance.GetModel<ModelShopItem>(123, (int)ServerBaseMessageExpiry.Expiryl[Num]);
            ModelShopItemType Type = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>(152, ServerBaseMessageExpiry.Expiryl[Num]);
            PropIc.spriteName = model.Icon;
            label.text = model.Name + " x " + ServerBaseMessageExpiry.ExpiryCount[Num];
        }
        else
        {
            if (Num == 0)
            {
                IsHaveDress();
                return;
            }
            ModelShopItem model = Singleton<DataManager>.Instance.GetModel<ModelShopItem>(123, (int)ServerBaseMessageExpiry.Expiryl[Num - 1]);
            ModelShopItemType Type = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>(152, ServerBaseMessageExpiry.Expiryl[Num - 1]);
            PropIc.spriteName = model.Icon;
            label.text = model.Name + " x " + ServerBaseMessageExpiry.ExpiryCount[Num - 1];
        }
    }

    /// <summary>
    /// Shows the item given by DressId. If the player already owns it, item 47's icon and type
    /// quantity are shown instead; otherwise the sprite is hidden and the dress texture is shown
    /// with quantity 1.
    /// </summary>
    public void IsHaveDress()
    {
        //传入玩家没有的皮肤ID
        ModelShopItem model = Singleton<DataManager>.Instance.GetModel<ModelShopItem>(123, ServerBaseMessageExpiry.DressId);
        ModelShopItemType Type = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>(152, 47);


        bool have = ServerBaseMessageExpiry.HaveDress;//传入玩家是否拥有此道具
        if (have)//玩家已拥有此道具，此道具变为蜜豆
        {
            ModelShopItem model2 = Singleton<DataManager>.Instance.GetModel<ModelShopItem>(123, 47);
            ModelShopItemType Type2 = Singleton<DataManager>.Instance.GetModel<ModelShopItemType>(152, 47);

            PropIc.spriteName = model2.Icon;
            label.text = model2.Name + " x " + Type2.ItemTypeNum;
        }
        else
        {
            PropIc.gameObject.SetActive(false);
            DressIcon.GetComponent<UITexture>().mainTexture = Singleton<UITextureMgr>.Instance.GetTexture(model.Icon);
            label.text = model.Name + " x " + 1;
        }

    }
    public void OpenUrl()
    {
    }
    void Update()
    {
    }
}
/// <summary>
/// 活动剩余领取抽奖次数时的按钮动画
/// </summary>
public class PrizesShow : MonoBehaviour
{
    public PrizesShow()
    {
    }
    public void PrizeBtn()
    {
        // Plays the button sound, then hands the prize action to FuzzyScript.
        Singleton<PlaySoundManager>.Instance.PlayButtonSound();
        FuzzyScript.instance.Prize();
    }
}
