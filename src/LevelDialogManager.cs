/*
 * Runs the dialog shown before a level starts. ShowDialog fills the star and task views from the
 * current level data; StartGame then checks role, suit and power in turn, returning early to open
 * a purchase or low-power screen, and otherwise applies suit bonuses, spends power and loads the
 * game screen. Closing behaves differently inside GameScene and in the hall, and while enabled the
 * dialog handles the Android back key.
 */
using UnityEngine;
using ZendeLix;

public class LevelDialogManager : MonoBehaviour 
{
    public static GameObject RoleObj;
    public bool isClearTemp = true;
    public StarInfo StarEvaluation;
    public LevelTask LevelTaskInfo;
    public UIPropManager PropManager;
    public Transform facebook;
    //粒子父物体
    public Transform AchieveEfficePanel;
    //存储levelcontroller
    private LevelPointController mLevel;

    public static int PowerSign;
    private FuzzyScript fuzz;

    //判断是否点击道具
    public static bool OnClik;
    //角色的信息
    private RoleSuit mRoleSuit;
    private ModelSuitProperty m_mProperty;
	private GameObject roleClothGo;
    public void ShowDialog(LevelPointController _mLevel)
    {
        mLevel = _mLevel;
        // Clearing OnClik here re-enables StartGame, which sets it only after spending power.
        OnClik = false;
        //读取关卡信息
        PlayerPlayLevelInfo curLevelInfo = PlayerInfo.GetInstence().CurLevelInfo;
        LevelDetail  mCurLevelInfo = MainPaperController.instance.GetCurLevelDetial();
        StarEvaluation.SetStar(curLevelInfo.StarNumbers);
        LevelTaskInfo.SetLevelTasks(mCurLevelInfo);
    }
    public void UpdateInfo()
    {
        ShowDialog(mLevel);
    }
    public void CloseDialog()
    {
        GameObject.Destroy(transform.parent.gameObject);
    }
	private void RoleCloth(GameObject go)
	{
		roleClothGo = go;
	}
    //开始游戏按钮
    public void StartGame()
    {
        PlayerPrefs.SetInt("OKNotice",0);
        // OKNotice is reset before this check, so a repeated press still clears it; with free
        // plays left OnClik stays false and repeats are not blocked.
        if (OnClik == true)
        {
            return;
        }
        PlaySoundManager.Instance.PlayPanelActiveSound();
        //进入游戏时服装为穿上状态
        //角色

        if (!RoleManager.Instance.SetStartRole())
        {
            // No starting role: blur the scene, open the suit shop and leave without starting.
            PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.BUTTON_CLICK, 8f);

            FuzzyScript.instance.obj.transform.localPosition = new Vector3(0, 0, 150);
            FuzzyScript.instance.BuySuit();
            if (!GameHallSceneCtrl.Instance.BuySuitUIObjTow)
            {
                RoleObj = GameHallSceneCtrl.Instance.LoadBuySuitUITow();

            }

            SuitItem._instance.OpenBuyUITow();

            return;
        }
		// A role is set but its starting suit is not owned; the stored roleClothGo, if any, must
		// handle OpenBuyUI, or SendMessage reports an error.
		if(!RoleManager.Instance.HaveStartSuit())
		{
			if(roleClothGo)
			{
				roleClothGo.SendMessage("OpenBuyUI",roleClothGo,SendMessageOptions.RequireReceiver);	
			}
			return;
		}
        mRoleSuit = RoleManager.Instance.CurGameRole;
        //拥有的物品属性的集合
        m_mProperty = mRoleSuit.CurProperty;
        // Each owned prop ID switches on its in-game effect before the level loads.
        if (m_mProperty.PresentProp != null)
        {
            foreach (int curPropID in m_mProperty.PresentProp)
            {
                //更改当前角色的信息
                clothProp(curPropID);
            }
        }
        //先得到体力值
        PlayerInfo playerInfo = PlayerInfo.GetInstence();
        int power = playerInfo.GetPower();
        // Power is only checked and spent when no free plays remain. Example: with power 4 the
        // start is refused; with power 5 it drops to 0 and the game starts.
        if (PowerFree.instance.GetFreeNum <= 0)
        {
            if (power <= 4)
            {
                if (Application.loadedLevelName == "GameScene")
                {
                    PowerSign = 1;
                    transform.parent.gameObject.SetActive(false);
                    GameObject LowPowerFunction = GameObject.Find("GameBgUICenter(Clone)/BgGray").gameObject;
                    LowPowerFunction.GetComponent<UISprite>().enabled = false;
                    FuzzyScript.instance.PowerFuzzy();
                    return;
                }
                PowerSign = 1;
                transform.parent.gameObject.SetActive(false);
                FuzzyScript.instance.PowerGameFuzy();
                return;
            }
            playerInfo.AddPlayerPower(-5);
            OnClik = true;
        }
        //收到银币
        PlayerPropMgr.Instance.ClearTempProp();
        PlayerPropMgr.Instance.Silver = TempPropManager.Money;

        //清除道具使用時的粒子
        DestroyImmediate(GameObject.FindWithTag("Effect"));

        // On the first start, the current time is stored as text under PowerTime and NextTime is
        // set to 1, so this runs once until the prefs are cleared.
        if (PlayerPrefs.GetInt("NextTime") == 0) //判断是否第一次玩游戏
        {
            System.DateTime now = System.DateTime.Now;
            PlayerPrefs.SetString("PowerTime", now.ToString()); //计数
            PlayerPrefs.SetInt("NextTime", 1); //第一次
        }


        // mLevel is null if ShowDialog was never called or was given null, so the dialog itself is
        // passed as the screen-change source.
        if (mLevel == null)
        {
            ScreenManager.Instance.ChangeScreen(this, "GAME", "LOADING");

        }
        else
        {
            ScreenManager.Instance.ChangeScreen(mLevel, "GAME", "LOADING");
        }

    }

    //设置服饰内容
    private void clothProp(int shopItemID)
    {
        // Maps prop IDs 17, 16 and 15 to slots 0, 1 and 2 of GamePropsCtrl.clothPorpArray; other
        // IDs are ignored. Only the hat, 16, also adds one role prop, on every start.
        switch (shopItemID)
        {
            //代表爱心消掉
            case 17:
                GamePropsCtrl.clothPorpArray[0] = true;
                break;
            //帽子道具
            case 16:
                //得到帽子道具数量
                PlayerPropMgr.Instance.AddPropItem(shopItemID, 1, PlayerPropMgr.EPropType.ROLE);
                GamePropsCtrl.clothPorpArray[1] = true;
                break;
            //鞋子
            case 15:
                GamePropsCtrl.clothPorpArray[2] = true;
                break;

        }
    }

    public void PanelAniEnd()
    {
        StarEvaluation.StarAnimation();
    }

    public void Close_Btn_Click()
    {
        // Inside GameScene the pause button and dialog clones are found by name and destroyed; the
        // hall path below hides the dialog and clears effects.
        if (Application.loadedLevelName == "GameScene")
        {
            // Returns to the hall only if a next-game or prop click was pending, then clears both
            // flags.
            if (GameButton.IsNextGame || Prop.IsOnclick)
            {
                ScreenManager.Instance.ChangeScreen(this, "GAMEHALL", "LOADING");
                GameButton.IsNextGame = false;
                Prop.IsOnclick = false;
            }
            GameObject LowPowerFunction = GameObject.Find("GameBgUICenter(Clone)/BgGray");
            LowPowerFunction.GetComponent<UISprite>().enabled = false;
            if (GameObject.Find("ButPause(Clone)"))
            {
                GameObject.Destroy(GameObject.Find("ButPause(Clone)").gameObject);
            }
            if (GameObject.Find("Panel-levelReadyDialog(Clone)"))
            {
                GameObject.Destroy(GameObject.Find("Panel-levelReadyDialog(Clone)").gameObject);
            }
            return;
        }
        ShopButton.ShopMark = 2;
        if (GameHallSceneCtrl.Instance.MainQuad())
        {
            GameHallSceneCtrl.Instance.MainQuad().SetActive(false);

        }
        GameObject.Destroy(GameHallSceneCtrl.Instance.PowerBGsprite());
        StyleStop(2);
        UIEffectManger.Instance.ClearEffect();
    }


    private void BuyStyleStop(int order)
    {
        if (order == 2)
        {
            transform.parent.gameObject.SetActive(false);
            GameHallSceneCtrl.Instance.OpenStreng();
        }

    }

    /// <summary>
    /// Order 2 just hides the dialog; any other value replays the star animation and runs the
    /// pending purchase callback once before clearing it.
    /// </summary>
    public void StyleStop(int order)
    {
        if (order == 2)
        {
            transform.parent.gameObject.SetActive(false);

        }else
        {
            PanelAniEnd();
            if (BuyProp.OnSeccessfull != null)
            {
                BuyProp.OnSeccessfull();
            }

            BuyProp.OnSeccessfull = null;
        }
    }
    void OnDisable()
    {
        AndroidBackKey.Instance.ClickBackKey = null;
    }

    void OnEnable()
    {
        // Routes back-key presses to Close_Btn_Click until OnDisable clears the handler, and
        // closes any open achievement panel, destroying the particle objects under
        // AchieveEfficePanel.
        AndroidBackKey.Instance.ClickBackKey = Close_Btn_Click;
        GameObject achieve = GameObject.Find("Achieve_Panel(Clone)");
        if (achieve != null)
        {
            AchieveControl AC = achieve.transform.GetChild(1).GetComponent<AchieveControl>();
            AC.ClosePanel();
            if (AchieveEfficePanel != null)
            {
                foreach (Transform item in AchieveEfficePanel)
                {
                    GameObject.DestroyObject(item.gameObject);
                }
            }
        }
    }
}
