/*
 * Drives the shop's tabs and dialogs by toggling which GameObjects are active. Each enable routes
 * the Android back key to CloseShopListPanel, checks that nine panel references are assigned, then
 * shows the item tab and hides every dialog. Disable clears the back-key hook. The other public
 * methods are UI callbacks that switch among the item, package and suit tabs, or open and close
 * the buy, not-enough-gold and success dialogs. Closing the shop sets shared shop flags and
 * deactivates this object, which triggers OnDisable.
 */
using System;
using TalviNia;
using UnityEngine;

public class ShopListManager : MonoBehaviour
{
  public GameObject root;

  public GameObject buyGoldBackground;
  public GameObject goldItemGrid;
  public GameObject buyGoldSuccess;
  public GameObject buyItemDialog;
  public GameObject notEnoughGold;
  public GameObject buySuccess;
  public GameObject itemPanel;
  public GameObject packagePanel;
  public GameObject suitPanel;
  public static ShopListManager Instance;

  void OnEnable()
  {
    AndroidBackKey.Instance.ClickBackKey = CloseShopListPanel;
    // When any reference is missing this throws, and the back-key hook set just above stays in
    // place.
    if (itemPanel && goldItemGrid && buyGoldSuccess && buyItemDialog && notEnoughGold && packagePanel &&
        buyGoldBackground && buySuccess && suitPanel)
    {
      itemPanel.SetActive(true);
      packagePanel.SetActive(false);
      suitPanel.SetActive(false);

      goldItemGrid.SetActive(false);
      buyGoldSuccess.SetActive(false);
      buyItemDialog.SetActive(false);
      notEnoughGold.SetActive(false);
      buyGoldBackground.SetActive(false);
      buySuccess.SetActive(false);
    }
    else
      throw new Exception("商城错误！");
  }

  void Start()
  {
    // Start runs after the first OnEnable, so Instance is still unset while that first enable
    // runs.
    Instance = this;
  }

  void OnDisable()
  {
    AndroidBackKey.Instance.ClickBackKey = null;
  }

  public void ToPackagePanel()
  {
    itemPanel.SetActive(false);
    packagePanel.SetActive(true);
    suitPanel.SetActive(false);
  }

  public void ToItemPanel()
  {
    packagePanel.SetActive(false);
    itemPanel.SetActive(true);
    suitPanel.SetActive(false);
  }

  public void ToSuitPanel()
  {
    suitPanel.SetActive(true);
    packagePanel.SetActive(false);
    itemPanel.SetActive(false);
  }


  public void ToBuyItem()
  {
    buyItemDialog.SetActive(true);
  }

  public void CloseBuyItem()
  {
    PlaySoundManager.Instance.PlayPanelHideSound();
    buySuccess.SetActive(false);
    notEnoughGold.SetActive(false);
    buyItemDialog.SetActive(false);
  }

  public void ToBuyGold()
  {
    PlaySoundManager.Instance.PlayPanelActiveSound();
    GameHallSceneCtrl.Instance.OpenBuyGold();
  }

  public void ToRealPay()
  {
    buyGoldSuccess.SetActive(true);
  }

  public void CloseRealPay()
  {
    buyGoldSuccess.SetActive(false);
    goldItemGrid.SetActive(false);
    buyGoldBackground.SetActive(false);
  }

  public void CloseBuyGold()
  {
    PlaySoundManager.Instance.PlayPanelHideSound();
    goldItemGrid.SetActive(false);
    buyGoldBackground.SetActive(false);
  }


  public void ToNotEnoughGold()
  {
    notEnoughGold.SetActive(true);
  }

  public void CloseNotEnoughGold()
  {
    notEnoughGold.SetActive(false);
    buyItemDialog.SetActive(false);
  }

  public void GoldNotEnoughToBuyGold()
  {
    notEnoughGold.SetActive(false);
    buyItemDialog.SetActive(false);
    // Both dialogs are closed first, so the shop stays on its current tab while the hall's
    // buy-gold view opens.
    ToBuyGold();
  }

  public void GoldNotEnoughToItemList()
  {
    PlaySoundManager.Instance.PlayPanelHideSound();
    notEnoughGold.SetActive(false);
    buyItemDialog.SetActive(false);
  }


  public void ToBuySuccess()
  {
    buySuccess.SetActive(true);
  }

  public void CloseBuySuccess()
  {
    buySuccess.SetActive(false);
    buyItemDialog.SetActive(false);
  }


  public void CloseShopListPanel()
  {
    PlaySoundManager.Instance.PlayPanelHideSound();
    ShopButton.ShopMark = 2;
    RoleItem.IsShop = false;
    // Deactivating runs OnDisable, which clears the back-key hook installed in OnEnable.
    gameObject.SetActive(false);
  }
}
