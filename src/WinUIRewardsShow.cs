    /*
     * Runs the level-win reward screen. Start creates the role model and plays its victory
     * animation, then adds base plus bonus silver, strength and gold to the player's stores. It
     * fills the labels with the base counts and starts ClothRewards, which waits 0.5 seconds and
     * spawns a flying icon for each positive bonus. Each icon's tween, when it finishes, swaps its
     * label to the final total held in the end fields. ClothRewards then reports silver, gold and
     * the level's stars to the server, and 4.5 seconds later it shifts the props panel.
     */
    using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using TalviNia;
using ZendeLix;

public class WinUIRewardsShow : MonoBehaviour
{
	const float clothWaitTime = 0.5f;
	public const float rewardWaitTime = 1.5f;

	const float rewardsSpeed = 1f;

	/// <summary>
	/// Assigned in Start, so it stays null until this component has started.
	/// </summary>
	public static WinUIRewardsShow instance;

	private ModelWinRewards model;

	private int currentLevel;

	private PlayerInfo package;

    public GameObject SilverMoneyGameObject;    //元宝的界面
    public GameObject PowerGameObject;          //体力的界面


    public GameObject PropsGameObject;          //奖励道具的界面
    private string propsSpriteName;

    /// <summary>
    /// Every end value is base plus bonus, for example base silver 100 with bonus 20 gives 120.
    /// </summary>
    public int endGoldMoneyNum;                 //最后金币数

    private int rewardsSilverMoneyNum; //passed level silver
    private int clothMoney;            //silver 第二层   

    public int endSliverMoney;            //最后的元宝数

    private int rewardsStrengthNum;  //体力数
    private int clothStrengthNum;      //体力 第二层   

    public int endStrengthNum;            //最后的体力数

    private int starNum;

    public UILabel strengLabel;

    public UILabel silverLabel;

    public UILabel propLabel;

    public UISprite PropsSpriteObject;

    private GameObject m_gPlayer;

    public UILabel levelNumShow;

    private bool isShowClothAnimation = false;

    //用于金钱特效数值的延时调整
    public GameObject goldGo;
    private TweenPosition tp;
    public GameObject sliverGo;
    public GameObject strengthGo;

    /// <summary>
    /// Start position shared by every spawned reward icon.
    /// </summary>
    private Vector3 clothPos = new Vector3(100, -80, -700);

	void Start() {
        instance = this;

	    // Creates the role model under this transform only when none is held yet.
	    if (!m_gPlayer)
	    {
	        m_gPlayer = GameRoleCtrl.Instance.CreateCurRole(transform);
	    }
		GameRoleCtrl.Instance.Play(RoleManager.AniType.shengli);
		package = PlayerInfo.GetInstence();
        //游戏奖励发送至数据库
        RewardsAllSend();
        //元宝数的界面初始化
	    SilverValueInit();
        //体力数的界面初始化
	    StrengthValueInit();
        //第二层奖励（如vip赠送）到来的界面呈现
	    StartCoroutine(ClothRewards(clothWaitTime));

	    int CurrentLevelShow = PlayerInfo.GetInstence().CurLevelInfo.LevelID;
        levelNumShow.text = " 第 " + CurrentLevelShow.ToString() + " 关奖励 ";
    }
    /// <summary>
    /// 游戏奖励发送至数据库
    /// </summary>
    void RewardsAllSend()
    {

        rewardsSilverMoneyNum = package.rewardsSilverMoneyNum;
        // With a base of 100 and a bonus of 20, endSliverMoney is 120 and the stored Silver rises
        // by 120.
        endSliverMoney = rewardsSilverMoneyNum + GameRoleCtrl.Instance.GetSilverCoin(rewardsSilverMoneyNum);
        PlayerPropMgr.Instance.Silver = PlayerPropMgr.Instance.Silver + endSliverMoney;

        rewardsStrengthNum = package.strengthNum;
        endStrengthNum = rewardsStrengthNum + GameRoleCtrl.Instance.GetRecoverBody();
        // Strength is added to the player here. RewardSendSever leaves it out of its item list.
        PlayerInfo.GetInstence().AddPlayerPower(endStrengthNum);

        endGoldMoneyNum = GameRoleCtrl.Instance.GetWinGold();
        PlayerPropMgr.Instance.Gold = PlayerPropMgr.Instance.Gold + endGoldMoneyNum;

        // Flags the extra animation whenever any of the three bonuses is positive. Each getter is
        // queried a second time here.
        if (GameRoleCtrl.Instance.GetSilverCoin(rewardsSilverMoneyNum) > 0 || GameRoleCtrl.Instance.GetRecoverBody() > 0 || GameRoleCtrl.Instance.GetWinGold() > 0)
        {
            isShowClothAnimation = true;
        }
    }

    /// <summary>
    /// 元宝数的界面初始化
    /// </summary>
    void SilverValueInit()
    {
        //获取元宝奖励
        PlaySoundManager.Instance.PlaySound((int)eUiSound.WinCoin, 8f);
        // Shows only the base amount. SliverRewardsChangeShow later replaces it with
        // endSliverMoney.
        SilverMoneyGameObject.GetComponentInChildren<UILabel>().text = rewardsSilverMoneyNum.ToString();
    }
    /// <summary>
    /// 体力数的界面初始化
    /// </summary>
    void StrengthValueInit()
    {
        //获取体力
        if (package.strengthSend)
        {
            PlaySoundManager.Instance.PlaySound((int)eUiSound.addTili, 8f);
            PowerGameObject.SetActive(true);
            strengLabel.text = rewardsStrengthNum.ToString();
            
        }
        else
        {
            PowerGameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 第二层奖励（如vip赠送）到来的界面呈现
    /// </summary>
    public IEnumerator ClothRewards(float time)
    {
        // Delays the bonus stage by clothWaitTime, 0.5 seconds, after Start.
        yield return new WaitForSeconds(time);
        
        if(isShowClothAnimation){
            ClothTemPropsAnimation();
        }

        //获取元宝
        clothMoney = GameRoleCtrl.Instance.GetSilverCoin(rewardsSilverMoneyNum);
        if (clothMoney > 0)
        {
            InstantiateSliverAnimation(rewardWaitTime);
        }
        //获取体力
        clothStrengthNum = GameRoleCtrl.Instance.GetRecoverBody();
        if (clothStrengthNum >0 )
        {
            InstantiateStrengthAnimation(rewardWaitTime );
        }
        //获取金
        if (GameRoleCtrl.Instance != null) //预防聊天界面强制退出界面报
        {
            endGoldMoneyNum = GameRoleCtrl.Instance.GetWinGold();
        }
        if (endGoldMoneyNum > 0)
        {
             InstantiateGoldAnimation(rewardWaitTime );
        }
        //金币金钱体力同时到来的界面
        StartCoroutine(PosSet(4.5f));
        RewardSendSever();
    }

    private void SliverRewardsChangeShow()
    {
        //获取元宝奖励
        PlaySoundManager.Instance.PlaySound((int)eUiSound.WinCoin, 8f);
        // Runs once when the silver tween ends and shows the base plus bonus total.
        SilverMoneyGameObject.GetComponentInChildren<UILabel>().text = endSliverMoney.ToString();
    }

    private void StrengthRewardsChangeShow()
    {
        //获取体力
        PlaySoundManager.Instance.PlaySound((int)eUiSound.addTili, 8f);
        // Hides the panel when the total is zero or below.
        if (endStrengthNum > 0)
        {
            PowerGameObject.SetActive(true);
            strengLabel.text = endStrengthNum.ToString(); 
        }
        else
        {
            PowerGameObject.SetActive(false);
        }
    }
    private void GoldRewardsChangeShow()
    {
        //获取奖励道具
        PlaySoundManager.Instance.PlaySound((int)eUiSound.WinCoin, 8f);
        if (endGoldMoneyNum > 0)
        {
            // Gold appears in the props panel with a fixed sprite. Its label shows the gold total.
            PropsGameObject.SetActive(true);
            PropsSpriteObject.spriteName = "zjm_icon_01";

            propLabel.text = endGoldMoneyNum.ToString();
        }
        else {
            PropsGameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 动画效果
    /// </summary>
    public void ClothTemPropsAnimation()
    {
        // Named WinClothAnimation, which is the name that WinRewardsAnimation gives the 2.5 second
        // lifetime.
        GameObject Rewards_anmation = Instantiate(Resources.Load("Effect/Prefab/TemPropsAni/SuitAnimation")) as GameObject;
        Rewards_anmation.transform.localPosition = clothPos;
        Rewards_anmation.name = "WinClothAnimation";
        Rewards_anmation.GetComponentInChildren<UISprite>().spriteName = "fzjl";
        UITexture icon = Rewards_anmation.GetComponentInChildren<UITexture>();
        icon.mainTexture = GameRoleCtrl.Instance.GetSuitIcon();
        return;
    }

    void InstantiateGoldAnimation(float time) {
        //获取元宝GameObject
        GameObject Rewards_goldmoney = Instantiate(Resources.Load("Effect/Prefab/TemPropsAni/WinClothAnimation")) as GameObject;
        Rewards_goldmoney.transform.localPosition = clothPos;
        int speed = 1;
        // The integer 1 becomes a 1 second tween toward goldGo's world position.
        tp = TweenPosition.Begin(Rewards_goldmoney, speed, goldGo.transform.position);
			// The true argument makes the callback fire once and then be removed. The tp field
			// holds only the most recently started tween.
			EventDelegate.Add(tp.onFinished, GoldRewardsChangeShow, true);
        Rewards_goldmoney.name = "GoldAnimation";
        UITexture goldIcon = Rewards_goldmoney.GetComponentInChildren<UITexture>();//获取道具图片
        goldIcon.mainTexture=UITextureMgr.Instance.GetTexture("zjm_icon_01");
    }

    void InstantiateSliverAnimation(float time)
    {
        GameObject Rewards_anmation = Instantiate(Resources.Load("Effect/Prefab/TemPropsAni/WinClothAnimation")) as GameObject;
        Rewards_anmation.transform.localPosition = clothPos;
        int speed = 1;
        // Same pattern as gold: a 1 second tween to sliverGo, then SliverRewardsChangeShow updates
        // the label.
        tp = TweenPosition.Begin(Rewards_anmation, speed, sliverGo.transform.position);
			EventDelegate.Add(tp.onFinished, SliverRewardsChangeShow, true);
        Rewards_anmation.name = "SliverAnimation";
        UITexture sliverIcon = Rewards_anmation.GetComponentInChildren<UITexture>();//获取道具图片
        sliverIcon.mainTexture = UITextureMgr.Instance.GetTexture("zjm_icon_03");
    }

    void InstantiateStrengthAnimation(float time)
    {
        GameObject Rewards_anmation = Instantiate(Resources.Load("Effect/Prefab/TemPropsAni/WinClothAnimation")) as GameObject;
        Rewards_anmation.transform.localPosition = clothPos;
        int speed = 1;
		// A 1 second tween to strengthGo, then StrengthRewardsChangeShow sets the final strength
		// value.
		tp = TweenPosition.Begin(Rewards_anmation, speed, strengthGo.transform.position);
			EventDelegate.Add(tp.onFinished, StrengthRewardsChangeShow, true);
        Rewards_anmation.name = "StrengthAnimation";
        UITexture strengthIcon = Rewards_anmation.GetComponentInChildren<UITexture>();//获取道具图片
        strengthIcon.mainTexture = UITextureMgr.Instance.GetTexture("zjm_icon_02");
    }
    //调整panel位置
    IEnumerator PosSet(float time)
    {
        yield return new WaitForSeconds(time);
        // An endStrengthNum below 1 means the strength panel is hidden, so the props panel moves
        // to x 0 instead of x 180.
        if (endStrengthNum < 1)
        {
            PropsGameObject.transform.localPosition = new Vector3(0,-60,-60);
        }
        else
        {
            PropsGameObject.transform.localPosition = new Vector3(180, -60, -60);
        }
    }
    //奖励道具发送至服务器
    private void RewardSendSever()
    {
        // The level comes from MainGameManager, while the Start label reads PlayerInfo's
        // CurLevelInfo.
        currentLevel = MainGameManager.instance.curLevelinfo.mLevelID;
        starNum = PlayerInfo.GetInstence().GetPlayerLevelInfo(currentLevel).StarNumbers;
        List<TalviNia.GameItem> items = new List<TalviNia.GameItem>();
        //目前只考虑奖励道具是元宝和金币
        //奖励元宝

        if (endSliverMoney> 0)
        {

            TalviNia.GameItem item = new TalviNia.GameItem();
            // Silver is sent as item 74 and gold as item 75. Each is added only when its total is
            // positive.
            item.itemId = 74;
            item.itemCount = endSliverMoney;
            items.Add(item);
        }
        //奖励金币
        if (endGoldMoneyNum> 0)
        {
            TalviNia.GameItem item = new TalviNia.GameItem();
            item.itemId = 75;
            item.itemCount = endGoldMoneyNum;
            items.Add(item);
        }
        //体力在赢得界面的时候已经（或者出口界面）发送到服务器

        OperationClient.Instance.UpdatePlayerItems("win", items);
        GameLevelInfo gameinfo = new GameLevelInfo();
        gameinfo.level = currentLevel;
        gameinfo.star = starNum;
        // Sends the level id with the star count stored for that level.
        OperationClient.Instance.UpdateLevelInfo("win",gameinfo );
    }

}
