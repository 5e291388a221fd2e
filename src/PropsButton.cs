/*
 * Handles clicks on the five in-game prop buttons; each instance is told apart by BtnTag, Tool1 to
 * Tool5. OnClick ignores input while the board is busy or the game is over. It refuses a prop
 * whose use count in Limit has reached the level's cap, and otherwise applies the prop through
 * ShowClickEffect or opens payment through IsPayShow. Tool1 and Tool3 act at once. Tool2, Tool4
 * and Tool5 are toggles kept in the static isToolSelect flags. Static fields are shared by all
 * buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

public class PropsButton : MonoBehaviour
{
    /// <summary>
    /// 返回道具界面的时间
    /// </summary>
    private const float propsReturnTime = 1f;

    /// <summary>
    /// 是否选择
    /// </summary>
    public static bool FinshiGame = false;

    public static int PropLimit = 0;

    public static bool isToolSelectRefresh;
    public static bool isToolSelectAddStep;
    /// <summary>
    /// Use counts per prop, indexed as Tool1 0, Tool5 1, Tool3 2, Tool4 3 and Tool2 4; OnClick
    /// compares them with the level caps.
    /// </summary>
    public static int[] Limit = new int[5];
    public static int[] LimitProp = new int[5];
    /// <summary>
    /// Selection flags for the toggle props: index 0 is Tool2, 1 is Tool4 and 2 is Tool5.
    /// </summary>
    public static bool[] isToolSelect = new bool[3];
    /// <summary>
    /// 判断是否有道具被选中
    /// </summary>
    private bool isHaveSelected = false;
    public PlayerInfo package;
    public static int CurentLevel=0;
    /// <summary>
    /// Level data for the player's current level, loaded in Start and read by OnClick for the use
    /// caps.
    /// </summary>
    public static ModelLevelInfo mro=null;

    /// <summary>
    /// 游戏管理器
    /// </summary>
    private MainGameManager gameManager = null;

    /// <summary>
    /// 该按钮的标识
    /// </summary>
    public string BtnTag;
    public static PropsButton instance = null;

    public static PropsButton GetInstance()
    {
        return instance;
    }

    // Use this for initialization
    void Start()
    {
        // Starting a button resets the shared finish flag and every selection flag, and makes this
        // button the one other scripts reach through instance.
        FinshiGame = false;
        instance = this;
        package = PlayerInfo.GetInstence();
        gameManager = MainGameManager.instance;
        CurentLevel = PlayerInfo.GetInstence().info.CurentLevel;
        mro = Singleton<DataManager>.Instance.GetModel<ModelLevelInfo>((int)tableID.TAB_LEVEL, CurentLevel);
        
        for (int i = 0; i < isToolSelect.Length; i++)
        {
            isToolSelect[i] = false;
        }
    }
    void OnClick()
    {
        // Clicks are ignored while any grid cell is not in its normal state, after the game has
        // finished, or when gameManager is null.
        if (!MainGameManager.instance.MatchManager.AllGridNormal)
        {
            return;
        }
        if (FinshiGame)
        {
            return;
        }
        if (gameManager == null)
        {
            return;
        }

        if (BtnTag == "Tool1")
        {
            // Each tag pairs a Limit slot, a level cap, a propsNum slot and a shop item id. Tool1
            // uses Limit[0], PropLimit1, propsNum[0] and item 8. The later pairings are not in
            // index order; for example, Tool2 uses Limit[4], PropLimit3, propsNum[1] and item 6.
            if (Limit[0] >= mro.PropLimit1)
            {
                GameHallSceneCtrl.Instance.PropLimit();
                return;
            }
            
            // With stock left the prop is applied; with none, payment opens for the same item id
            // that ShowClickEffect reads the prop name from.
            if (GamePropsCtrl.GetInstance().propsNum[0] > 0)
            {
                ShowClickEffect("Tool1");
            }
            else
            {
                IsPayShow(8);
            }
            
        }
        else if (BtnTag == "Tool2")
        {
            if (Limit[4] >= mro.PropLimit3)
            {
                GameHallSceneCtrl.Instance.PropLimit();
                return;
            }
            if (GamePropsCtrl.GetInstance().propsNum[1] > 0)
            {
                ShowClickEffect("Tool2");
            }
            else
            {
                IsPayShow(6);
            }
            
        }
        else if (BtnTag == "Tool3")
        {
            if (Limit[2] >= mro.PropLimit4)
            {
                GameHallSceneCtrl.Instance.PropLimit();
                return;
            }
            if (GamePropsCtrl.GetInstance().propsNum[2] > 0)
            {
                ShowClickEffect("Tool3");
            }
            else
            {
                IsPayShow(7);
            }

        }
        else if (BtnTag == "Tool4")
        {
            if (Limit[3] >= mro.PropLimit2)
            {
                GameHallSceneCtrl.Instance.PropLimit();
                return;
            }
            if (GamePropsCtrl.GetInstance().propsNum[3] > 0)
            {
                ShowClickEffect("Tool4");
            }
            else
            {
                IsPayShow(10);
            }

        }
        else if (BtnTag == "Tool5")
        {
            if (Limit[1] >= mro.PropLimit5)
            {
                GameHallSceneCtrl.Instance.PropLimit();
                return;
            }
            
            if (GamePropsCtrl.GetInstance().propsNum[4] > 0)
            {
                ShowClickEffect("Tool5");
            }
            else
            {
                IsPayShow(11);
            }
        }

    }

    public void IsPayShow(int itemID)
    {
        

        // If a toggle prop is selected, this click only clears the selection and resets the bar;
        // no payment starts.
        isHaveSelectPropsTool();
        if (isHaveSelected)
        {
            UsedPropsTools();
            return;
        }

        // itemID is stored on the payment script before PayManager is called, and the bar and
        // selection are reset right after that call.
        BuyGamePropRMB.instance.itemID = itemID;
        BuyGamePropRMB.instance.PayManager(itemID);

        UsedPropsTools();
        
    }
    public void BuyProp()
    {
    }

    /// <summary>
    /// Sets isHaveSelected to true at the first set flag, or to false when none is set; with the
    /// fixed length of 3, the first pass always assigns it.
    /// </summary>
    private void isHaveSelectPropsTool()
    {
        for (int i = 0; i < isToolSelect.Length; i++)
        {
            if (isToolSelect[i])
            {
                isHaveSelected = true;
                return;
            }
            isHaveSelected = false;
        }
    }

    public void UsedPropsTools()
    {
        EffectShowInitialize();
        for (int i = 0; i < isToolSelect.Length; i++)
        {
            isToolSelect[i] = false;
        }
    }

    public void ShowClickEffect(string str)
    {
        if (str == "Tool1")
        {
            // A one-shot prop clicked while a toggle is selected only cancels that selection, so a
            // second click is needed to use it.
            isHaveSelectPropsTool();
            if (isHaveSelected)
            {
                UsedPropsTools();
                return;
            }

            GamePropsCtrl.GetInstance().ShowEffect(0);
            ModelShopItem modelShopItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 8);
            GamePropsCtrl.instance.PropNameActive(0, modelShopItem.Name);
            gameManager.MatchManager.SetPropStatus(eMainGamePropStatus.BigRandom);

            StartCoroutine(WaitAndPrint(propsReturnTime));
        }
        else if (str == "Tool2")
        {
            // Toggle rule: the flag becomes the opposite of whether any toggle is set. With
            // nothing selected, clicking Tool2 selects it. With Tool2 or Tool4 selected, the click
            // clears the selection and resets the bar, so switching between toggles takes two
            // clicks.
            isHaveSelectPropsTool();
            isToolSelect[0] = isHaveSelected;
            isToolSelect[0] = !isToolSelect[0];
            if (isToolSelect[0])
            {
                gameManager.MatchManager.SetPropStatus(eMainGamePropStatus.SmartT1);
                GamePropsCtrl.GetInstance().ShowEffect(1);
                ModelShopItem modelShopItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 6);
                GamePropsCtrl.instance.PropNameActive(1, modelShopItem.Name);
            }
            else
            {
                EffectShowInitialize();
            }
            // Every other toggle flag is cleared, so at most one stays set.
            for (int i = 0; i < isToolSelect.Length; i++)
            {
                if (i == 0)
                {
                    continue;
                }

                isToolSelect[i] = false;
            }
        }
        else if (str == "Tool3")
        {
            isHaveSelectPropsTool();
            if (isHaveSelected)
            {
                UsedPropsTools();
                return;
            }
            GamePropsCtrl.GetInstance().ShowEffect(2);
            ModelShopItem modelShopItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 7);
            GamePropsCtrl.instance.PropNameActive(2, modelShopItem.Name);
            // Effect object 13 starts on the background of the third prop slot and tweens over 0.5
            // seconds to the step counter.
            GameObject effectObj = Singleton<GameEffectMgr>.Instance.GetEffectObj(13);
            effectObj.transform.position = GamePropsCtrl.instance.propseNumSpritBg[2].transform.position;
            gameManager.MatchManager.SetPropStatus(eMainGamePropStatus.AddStep_5);
            TweenPosition tween = TweenPosition.Begin(effectObj, 0.5f, GameBgUI.Instance.StepNum.transform.position);
            // When the tween ends, the game status is forced back to normal; the last argument
            // marks the callback as one-shot, so it is removed after it fires.
            EventDelegate.Add(tween.onFinished, delegate ()
            {
                if (MainGameManager.instance.MatchManager.mGameStatus != eGameStatus.normal)
                {
                    MainGameManager.instance.MatchManager.mGameStatus = eGameStatus.normal;
                }
            }, true);

            StartCoroutine(WaitAndPrint(propsReturnTime));
        }
        else if (str == "Tool4")
        {
            isHaveSelectPropsTool();
            isToolSelect[1] = isHaveSelected;
            isToolSelect[1] = !isToolSelect[1];
            if (isToolSelect[1])
            {
                SPoison.BestroyPosionThisRound = true;
                MainGameManager.instance.MatchManager.propSelectedSwap = true;
                gameManager.MatchManager.SetPropStatus(eMainGamePropStatus.Swap);
                GamePropsCtrl.GetInstance().ShowEffect(3);
                ModelShopItem modelShopItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 10);
                GamePropsCtrl.instance.PropNameActive(3, modelShopItem.Name);
            }
            else
            {
                EffectShowInitialize();
            }
            for (int i = 0; i < isToolSelect.Length; i++)
            {
                if (i== 1)
                {
                    continue;
                }
                isToolSelect[i] = false;
            }
        }
        else if (str == "Tool5")
        {
            isHaveSelectPropsTool();
            isToolSelect[2] = isHaveSelected;
            isToolSelect[2] = !isToolSelect[2];
            if (isToolSelect[2])
            {
                gameManager.MatchManager.SetPropStatus(eMainGamePropStatus.Magic);
                GamePropsCtrl.GetInstance().ShowEffect(4);
                ModelShopItem modelShopItem = Singleton<DataManager>.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, 11);
                GamePropsCtrl.instance.PropNameActive(4, modelShopItem.Name);
            }
            else
            {
                EffectShowInitialize();
            }
            for (int i = 0; i < isToolSelect.Length; i++)
            {
                if (i == 2)
                {
                    continue;
                }
                isToolSelect[i] = false;
            }
        }
    }
    /// <summary>
    /// After waitTime the prop name labels are hidden, the bar visuals and counts are reset, and
    /// every selection flag is cleared.
    /// </summary>
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        GamePropsCtrl.GetInstance().RefreshNameShow(false);
        GamePropsCtrl.GetInstance().AddFiveNameShow(false);
        GamePropsCtrl.GetInstance().ShowPropsBgInitialize();
        GamePropsCtrl.GetInstance().ShowSpriteInitialize();
        GamePropsCtrl.GetInstance().PropsNumShowInitialize();
        for (int i = 0; i < isToolSelect.Length; i++)
        {
            isToolSelect[i] = false;
        }

    }
    public void PayShow()
    {
    }

    /// <summary>
    /// Unlike WaitAndPrint, this also resets the effect counts and sets the match manager's prop
    /// status back to none.
    /// </summary>
    private void EffectShowInitialize()
    {
        GamePropsCtrl.GetInstance().PropNameAllHide();
        GamePropsCtrl.GetInstance().ShowPropsBgInitialize();
        GamePropsCtrl.GetInstance().ShowSpriteInitialize();
        GamePropsCtrl.GetInstance().PropsNumShowInitialize();
        GamePropsCtrl.GetInstance().ShowEffectNumInitialize();
        gameManager.MatchManager.SetPropStatusNone();
    }
}
