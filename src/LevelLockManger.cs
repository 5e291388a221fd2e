/*
 * Drives a level-unlock panel and its paid unlock. Start reads three word strings, the player's
 * current star count and the required count stored under a PlayerPrefs key, gathers every
 * SpecialLevelLockCtrl under the hall's level object, then fills the slider, the "current /
 * required" label and the bottom hint. LockCtrl must be given the locked level object before a
 * purchase succeeds, because the success handler disables it. OpenLock subscribes both purchase
 * handlers before buying and removes them if Buy returns false, and each handler ignores events
 * whose id and code differ from the model looked up with 158 and 103.
 */
using UnityEngine;
using ZendeLix;
using System.Collections.Generic;

/// <summary>
/// 解锁界面管理
/// </summary>
public class LevelLockManger : MonoBehaviour {

    /// <summary>
    /// Assigned only in Start, so it stays null until this component's Start has run, and the last
    /// panel to start replaces any earlier one.
    /// </summary>
    public static LevelLockManger instance;

    public UISlider uiSlider;
    public UILabel uiLabel;
    public UILabel bottomLabel;

    //  当前关卡星星
    private int currentLevelStarNum;

    // 当前关卡解锁条件星星数量
    private int levelLockLimitNum = 1;           //必须随意定一个数

    //单词
    private string success;
    private string failed;
    private string close;

    public GameObject specialLockGameObject;
    //当前关卡对象
    private GameObject levelLock;


    // 特殊关卡list
    public List<SpecialLevelLockCtrl> specialLockList = new List<SpecialLevelLockCtrl>();

    void Start()
    {
        instance = this;
        success = Singleton<WordTool>.Instance.GetWord(2547);
        failed = Singleton<WordTool>.Instance.GetWord(2548);
        close = Singleton<WordTool>.Instance.GetWord(2546);

        //  当前关卡星星
        currentLevelStarNum = PlayerInfo.GetInstence().GetCurStar();

        // 当前关卡解锁条件星星数量
        levelLockLimitNum = PlayerPrefs.GetInt("LevenOpenCondition");

        SpecialGameObject();
        LockLimitNumShow();
        ProgressTextShow();
        BottomTipTextShow();
    }


    #region   UI当前关卡进度条
    /// <summary>
    /// 当前关卡星星百分比
    /// </summary>
    private float LevelStarProportion()
    {
        // Gives the slider fill, clamped to 0..1. For example 2 stars against a limit of 5 gives
        // 0.4, and 7 against 5 gives 1.4, which is clamped to 1.
        float levelStarProportion = (float)currentLevelStarNum / (float)levelLockLimitNum;

        levelStarProportion = levelStarProportion <= 0 ? 0 : levelStarProportion;
        levelStarProportion = levelStarProportion >= 1 ? 1 : levelStarProportion;

        return levelStarProportion;
    }

    // UI当前关卡解锁星星数量
    private void LockLimitNumShow()
    {
        uiSlider.value = LevelStarProportion();
    }

    //当前关卡解锁星星进度
    private void ProgressTextShow()
    {
        uiLabel.text = currentLevelStarNum.ToString() + " / " + levelLockLimitNum;
    }

    //界面底部提示文字
    private void BottomTipTextShow()
    {
        // Not clamped, so 7 stars against a limit of 5 shows -2.
        int lessStarNum = levelLockLimitNum - currentLevelStarNum;
        bottomLabel.text = "还需要" + lessStarNum + "颗星星才可解锁，每关最多可获得三颗星星呦~";
    }

    #endregion

    //销毁当前页面
    public void LevelLockUIDestroy()
    {
        Destroy(this.gameObject);
    }

    // 多物体特殊锁管理
    private void SpecialGameObject()
    {
        // Replaces whatever was assigned to the public field with the hall's level object. The
        // list is appended to, not cleared, on each call.
        specialLockGameObject = GameHallSceneCtrl.Instance.m_gLevels;

        SpecialLevelLockCtrl[] specialLocks = specialLockGameObject.GetComponentsInChildren<SpecialLevelLockCtrl>();

        for (int i = 0; i < specialLocks.Length; i++)
        {
            specialLockList.Add(specialLocks[i]);
        }
    }

    //  当前关卡
    public void LockCtrl (GameObject obj)
    {
        levelLock = obj;
    }

    #region 支付
    public void OpenLock()
    {
        Debug.Log("add  open lock");
        // Handlers are attached before Buy so a result raised during the call is still received.
        BuyCtrl.Instance.OnBuySuccess += OpenLockSuccess;
        BuyCtrl.Instance.OnBuyFailed += OpenLockFail;
        if (!BuyCtrl.Instance.Buy(103))
        {
            BuyCtrl.Instance.OnBuySuccess -= OpenLockSuccess;
            BuyCtrl.Instance.OnBuyFailed -= OpenLockFail;
            Debug.Log(" cut  open lock");
            return;
        }
    }

    public void OpenLockSuccess(int id, string code)
    {
        // Results for other purchases return early and leave both handlers attached until a
        // matching result arrives.
        ModelBuyId buyId = Singleton<DataManager>.Instance.GetModel<ModelBuyId>(158, 103);
        if (buyId.ID != id || buyId.CodeId != code)
        {
            return;
        }

        // Needs LockCtrl to have set levelLock, and a LevelPointController on it or one of its
        // parents.
        levelLock.GetComponentInParent<LevelPointController>().LevelLockCtrl();
        levelLock.SetActive(false);
        
        BuyCtrl.Instance.OnBuySuccess -= OpenLockSuccess;
        BuyCtrl.Instance.OnBuyFailed -= OpenLockFail;
        Debug.Log("支付 解锁 成功！ ");
    }
    /// <summary>
    /// A matching failure only detaches the handlers; the panel and the lock are left as they are.
    /// </summary>
    public void OpenLockFail(int id, string code)
    {
        ModelBuyId buyId = Singleton<DataManager>.Instance.GetModel<ModelBuyId>(158, 103);
        if (buyId.ID != id || buyId.CodeId != code)
        {
            return;
        }
        
        BuyCtrl.Instance.OnBuySuccess -= OpenLockSuccess;
        BuyCtrl.Instance.OnBuyFailed -= OpenLockFail;
        Debug.Log("支付 解锁 失败！ ");
    }
    #endregion
}
