/*
 * Drives a gold-purchase panel. Opening the real-pay object reports the player's current gold once
 * through the success callback, and closing hides both that object and the panel. While enabled,
 * the panel owns the Android back key, which closes it; disabling clears the handler.
 */
using UnityEngine;

public class BuyGoldPanelManager : MonoBehaviour
{
	public delegate void OnBuyGoldSuccess(int gold);
	
	public delegate void OnCancelBuyGold();
	
	public delegate void OnFailBuyGold();
	
	public delegate bool paySuccess();
	
	public BuyGoldPanelManager.OnBuyGoldSuccess BuyGoldSuccess;
	
	public BuyGoldPanelManager.OnCancelBuyGold BuyGoldCancel;
	
	public BuyGoldPanelManager.OnFailBuyGold BuyGoldFail;
	
	public GameObject Fuzz1;
	public GameObject Fuzz2;
	
	public ShopListManager shopListManager;
	public GameObject realPay;
	private void Start()
	{
		GameHallSceneCtrl.IsFuzz(Fuzz1, Fuzz2);
	}
	public void ToRealPaySelf()
	{
		realPay.SetActive(true);
		if (this.BuyGoldSuccess != null)
		{
			this.BuyGoldSuccess(ZendeLix.Singleton<PlayerPropMgr>.Instance.Gold);
			// Cleared after firing so the callback reports at most once per assignment.
			this.BuyGoldSuccess = null;
		}
	}
	
	public void ClosePanel()
	{
		ZendeLix.Singleton<PlaySoundManager>.Instance.PlayPanelHideSound();
		realPay.SetActive(false);
        gameObject.SetActive(false);
	}
	
	private void OnEnable()
	{
		AndroidBackKey.Instance.ClickBackKey = new AndroidBackKey.OnBackKey(ClosePanel);
	}
	
	private void OnDisable()
	{
		AndroidBackKey.Instance.ClickBackKey = null;
	}
	
	public void BuyGold()
	{
		
	}
}
