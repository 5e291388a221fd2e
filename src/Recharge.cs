/*
 * Shop panel that fills its item slots from the shop manager when it starts. Closing hides the
 * background and starts a tween. The panel deactivates itself and restores the time scale when
 * that tween reports order 2. Enabling plays a panel sound, and disabling plays a sound chosen by
 * the loaded scene's name.
 */
using UnityEngine;
using ZendeLix;

public class Recharge : MonoBehaviour {
    
    public UIPanel BG;
    public RechargeItem[] ShopItems;
    void Start()
    {
        // Shop items are requested by 1-based ID, so slot 0 gets item 1.
        for (int i = 1; i <= ShopItems.Length; i++)
        {
            ShopItems[i-1].SetShopItem(ShopManger.Instance.GetShopItem(i));
        }
    }
    public void Close_Btn_Click()
    {
        if (BG != null)
        {
            BG.gameObject.SetActive(false);
        }
        GetComponent<TweenPosTool>().StartTween(true);
        GetComponent<TweenPosTool>().OnFinish = StyleStop ;
    }

    private void StyleStop(int order)
    {
        if (order == 2)
        {
            gameObject.SetActive(false);
            Time.timeScale = 1;

        }
    }
    void OnEnable()
    {
        PlaySoundManager.Instance.PlaySound(gameObject, EPlaySoundTypes.PANEL_ACTIVE);
    }
    void OnDisable()
    {
        if (Application.loadedLevelName.Equals("GameHall"))
        {
            PlaySoundManager.Instance.PlaySound(this.gameObject, EPlaySoundTypes.PANEL_DISACTIVE);
        }
        else if (Application.loadedLevelName.Equals("GameScene"))
        {
            PlaySoundManager.Instance.PlaySound(this.gameObject, EPlaySoundTypes.PANEL_DISACTIVE_1);

        }
    }


}
