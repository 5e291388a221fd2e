/*
 * Runs a countdown popup that offers a step prop so the player can keep playing. Update calls
 * time() about once a second, and time() shows a digit sprite; at zero it ends the game through
 * CloseButton. HaveProp hides one of two buttons depending on whether the player owns the prop.
 * HavePropContinue pauses the countdown through IsOK and starts a purchase. The purchase's BuyCtrl
 * callbacks, Success and Failed, check id and code before unsubscribing.
 */
using UnityEngine;
using ZendeLix;

public class Prop: MonoBehaviour
{
    public static  Prop Instance;
    public UILabel PropText;
    public UILabel propsLabel;
    public UISprite Num;
    public UISprite Num1;
    public PlayerInfo package;

    public static int countDown=0;
    public static bool  IsOnclick=false;
    public GameObject Fuzz1;
    public GameObject Fuzz2;
    string success;
    string failed;
    string close;

    void Start () {
        package = PlayerInfo.GetInstence();
        GameHallSceneCtrl.IsFuzz(Fuzz1, Fuzz2);
        HaveProp();
        success = Singleton<WordTool>.Instance.GetWord(2528);
        failed = Singleton<WordTool>.Instance.GetWord(2529);
        close = Singleton<WordTool>.Instance.GetWord(2546);
    }

    /// <summary>
    /// 成功的响应
    /// </summary>
    /// <param name="id"></param>
    /// <param name="code"></param>
    void Success(int id, string code)
    {
        // IsOK is cleared before the id check, so any purchase result resumes the countdown,
        // including one for a different purchase.
        IsOK = false;
        ModelBuyId modelBuyId = Singleton<DataManager>.Instance.GetModel<ModelBuyId>(158, 12);
        // Only an event whose id and code match the ModelBuyId entry from table 158, key 12 is
        // handled; any other leaves both handlers subscribed.
        if (modelBuyId.ID != id || modelBuyId.CodeId != code)
        {
            return;
        }
        PropsButton.instance.ShowClickEffect("Tool3");
        FuzzyScript.instance.obj.SetActive(false);
        // Unity delays Destroy until the end of the frame, so the unsubscribes below still run.
        Destroy(gameObject);
        BuyCtrl.Instance.OnBuySuccess -= Success;
        BuyCtrl.Instance.OnBuyFailed -= Failed;
    }
    void Failed(int id, string code)
    {
        IsOK = false;
        ModelBuyId modelBuyId = Singleton<DataManager>.Instance.GetModel<ModelBuyId>(158, 12);
        if (modelBuyId.ID != id || modelBuyId.CodeId != code)
        {
            return;
        }
        BuyCtrl.Instance.OnBuySuccess -= Success;
        BuyCtrl.Instance.OnBuyFailed -= Failed;
    }

    void OnDisable()
    {
    }
    public void StepAlwaysAnimationStart()
    {
        if (name == "Time")
        {
            gameObject.GetComponent<TweenScale>().style = UITweener.Style.Loop;
            gameObject.GetComponent<UITweener>().PlayForward();
            
        }
    }

    void OnEnable()
    {
        Singleton<PlaySoundManager>.Instance.PlaySound(160, 8);
        PropText.text = Singleton<WordTool>.Instance.GetWord(2519);
        // countDown is static, so every Prop shares it; each activation restarts it at 9.
        countDown = 9;
    }

    public bool IsOK = false;
    double elapsed=0;
    void Update()
    {
        if (IsOK)
        {
            return;
        }

        // elapsed sums frame time and resets to 0 after each tick, so time() runs about once per
        // second and any overshoot is dropped.
        if(elapsed>=1)
        {
            time();
            elapsed = 0;
        }
        elapsed += Time.deltaTime;
    }
    /// <summary>
    /// Each tick shows the current digit and then decrements: 9 shows shuzi_guanka_09 with a sound,
    /// and so on down to 0, which shows shuzi_guanka_00 with no sound and closes the popup.
    /// </summary>
    public void time()
    {
        if (countDown <= 9)
        {
            Num1.gameObject.SetActive(false);
        }
        Num.GetComponent<UISprite>().spriteName = "shuzi_guanka_0" + countDown;
        if (countDown > 0)
        {
            Singleton<PlaySoundManager>.Instance.PlaySound(160, 8);
        }
        
        if (countDown <= 0)
        {
            CloseButton();
            
        }
        countDown--;
    }

    /// <summary>
    /// 是否有道具
    /// </summary>
    public void HaveProp()
    {
        int score = PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.STEP, PlayerPropMgr.EPropType.GAME, 5);
        // When the prop is owned, the OK sprite is hidden and the count is shown; otherwise the
        // Cancel sprite is hidden.
        if (score > 0)
        {
            GameObject openBtn = transform.Find("BG/OKSprite").gameObject;
            openBtn.SetActive(false);
            PropsNumShowInitialize();
        }
        else
        {
            GameObject openBtn = transform.FindChild("BG/CancelSprite").gameObject;
            openBtn.SetActive(false);
        }
    }
    /// <summary>
    /// 道具显示数量
    /// </summary>
    public void PropsNumShowInitialize()
    {
        propsLabel.text = "" + PlayerPropMgr.Instance.GetPropTypeCount(PlayerPropMgr.EItemType.STEP, PlayerPropMgr.EPropType.GAME, 5);
    }
    /// <summary>
    /// 有道具继续游戏
    /// </summary>
    public void HavePropContinue()
    {
        IsOK = true;

        MainGameManager.BPShowe = false;
        // Handlers are attached before Buy so a result raised during the call is caught, and they
        // are removed again when Buy returns false.
        BuyCtrl.Instance.OnBuySuccess += Success;
        BuyCtrl.Instance.OnBuyFailed += Failed;
        if (!BuyCtrl.Instance.Buy(12))
        {
            BuyCtrl.Instance.OnBuySuccess -= Success;
            BuyCtrl.Instance.OnBuyFailed -= Failed;
        }
    }

    /// <summary>
    /// 无道具继续游戏
    /// </summary>
    public void NoHaveProp()
    {
        MainGameManager.BPShowe = false;
        PropsButton.instance.ShowClickEffect("Tool3");
        FuzzyScript.instance.obj.SetActive(false);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 关闭返回
    /// </summary>
    public void CloseButton()
    {
        // Sets the static IsOnclick flag and lets MainGameManager finish the game before this
        // popup is destroyed.
        MainGameManager.BPShowe = false;        
        IsOnclick = true;        
        MainGameManager.instance.GameIsOk();
        transform.localPosition = new Vector3(0, -1, -10);
        Destroy(this.gameObject);
    }
    
}
