/*
 * Drives one prop slot in the bag UI: its icon, count, locked overlay and highlight effect.
 * SetPropInfo stores the prop and count and can refresh the visuals through UpdatePropUI.
 * PromptPurchasing and UseProp open the hall or in-game buy window and pass this slot to BuyProp.
 * OnDisable shrinks the slot to zero, and UpdatePropUI restores it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZendeLix;

/// <summary>
/// 道具显示，背包中道具显示的类
/// </summary>
public class PropItemInfo : MonoBehaviour {
    #region Public Variable
    public UISprite PropIcon;
    public UILabel PropNum;
    public UISprite Open;
    #endregion

    #region Private Variable
    private int mPropNum;
    #endregion

    #region HideInInspector

    [HideInInspector]
    [SerializeField]
    public ModelProp mProp;
    #endregion

	GameObject effect;

    void Start()
    {
    }

    /// <summary>
    /// 添加形式道具的信息
    /// </summary>
    /// <param name="mProp"></param>
    /// <param name="mCount"></param>
    /// <param name="updateUI"></param>
    public void SetPropInfo(ModelProp mProp, int mCount, bool updateUI)
    {
        this.mProp = mProp;
        mPropNum = mCount;
        if (updateUI)
        {
            // A count above zero counts as open, e.g. 3 shows "3", while 0 shows the locked
            // overlay.
            UpdatePropUI(mPropNum > 0?true:false);
        }
    }

	public void SetEffect()
	{
		if(!Application.loadedLevelName.Equals("GameScene") ||  mProp == null)
		{
			return;
		}
		
		// The effect is created only once and reused. Later calls only move it to the slot's
		// current position.
		if(effect == null)
		{
			effect = ZendeLix.Singleton<UIEffectManger>.Instance.SetEffectAnchor(gameObject,"Effect/efc_12_ui_mubiaoguan").gameObject;
		}
		effect.transform.position = transform.position;
	}

    /// <summary>
    /// 更新道具的界面表现形式
    /// </summary>
    /// <param name="open"></param>
    public void UpdatePropUI(bool open)
    {
        // Open is the locked overlay, so it shows only when the slot is not open. The count
        // label's parent container is toggled so its background hides together with it.
        Open.enabled = !open;
        PropNum.transform.parent.gameObject.SetActive(open);
        PropIcon.spriteName =  mProp.Icon;
        // Resets the scale that OnDisable set to zero, so an enabled slot becomes visible again.
        transform.localScale = Vector3.one;
        if (!open)
        {
            if (Application.loadedLevelName.Equals("GameScene"))
            {
            }
            else
            {
                // Outside the game scene, a locked slot has its own sprite tinted white.
                this.GetComponent<UISprite>().color = Color.white;
            }
        }
        else
        {
            PropNum.text = mPropNum.ToString();
        }

    }

    /// <summary>
    /// 提示购买界面，游戏中点击显示
    /// </summary>
    #region Public Method
    public void PromptPurchasing()
    {
		Singleton<UIEffectManger>.Instance.ClearEffect();
		UIGameHallInterface ui=UIGameHallInterface.instance;
		// The buy window slides in through its position tween, and this slot is handed over so
		// BuyProp knows which prop to sell.
		TweenToolManager.Get<TweenPosTool>(ui.BuyPropsWindow.gameObject).StartTween(false);
        ui.BuyPropsWindow.GetComponentInChildren<BuyProp>().Show(this);
    }
    #endregion

    public void UseProp()
    {
        PlayerInfo package = PlayerInfo.GetInstence();

        IDictionary<int, int> list = null;

        int num = 0;
        if (list != null && list.ContainsKey(mProp.ID))
        {
            num = list[mProp.ID];  //取出相对应道具的数量。
        }

        if (num <= 0)   //道具为0
        {
            UIGameInInterface ui =UIGameInInterface.GetInstance();
            TweenToolManager.Get<TweenPosTool>(ui.BuyPropsWindow.gameObject).StartTween(false);
            ui.BuyPropsWindow.GetComponentInChildren<BuyProp>().Show(this);
			// Once the in-game buy window finishes sliding in, time is frozen so the game pauses
			// while the player decides.
			ui.BuyPropsWindow.GetComponent<TweenPosTool>().OnFinish = delegate(int order) {
				Time.timeScale = 0.0f;
			};
            return;
        }

        //1>	修改数据
        if (list == null || !list.ContainsKey(mProp.ID))
        {
            num = 0;
        }
        else
        {
            num = list[mProp.ID];
        }
        SetPropInfo(mProp, num, true);

        Singleton<PlaySoundManager>.Instance.PlaySound(gameObject, 30);
    }

	void OnDisable()
	{
		// The zero scale hides the slot until UpdatePropUI sets it back to one.
		transform.localScale = Vector3.zero;
	}

	public void BuySuccess()
	{
		Singleton<UIEffectManger>.Instance.SetEffectAnchor(gameObject,"Effect/efc_18_ui_goumaidaoju");
	}
}
