/*
 * Highlights the selected shop tab label in white at size 80 and shows the other two in pale
 * yellow at size 40. The field now tracks the selected tab (1 package, 2 item, 3 suit). Enabling
 * requires all three labels and starts on the item tab.
 */
using System;
using UnityEngine;

public class ShopListMenuManager : MonoBehaviour
{
  public UILabel packageLabel;
  public UILabel itemLabel;
  public UILabel suitLabel;
  private int now;

  void OnEnable()
  {
    if (packageLabel && itemLabel && suitLabel)
    {
    }
    else
      throw new Exception("商城系统错误!");

    // Because now is reset to 0 rather than 2, a first ClickItem after enabling still reapplies
    // the styles instead of returning early.
    now = 0;
    SetYellow(itemLabel, "道具");
    SetDefault(packageLabel, "优惠");
    SetDefault(suitLabel, "服装");
  }

  void Update()
  {
  }


  public void ClickPackage()
  {
    if (now == 1) return;
    now = 1;
    SetYellow(packageLabel, "优惠");
    SetDefault(itemLabel, "道具");
    SetDefault(suitLabel, "服装");
  }

  public void ClickItem()
  {
    if (now == 2) return;
    now = 2;
    SetYellow(itemLabel, "道具");
    SetDefault(packageLabel, "优惠");
    SetDefault(suitLabel, "服装");
  }

  public void ClickSuit()
  {
    if (now == 3) return;
    now = 3;
    SetYellow(suitLabel, "服装");
    SetDefault(packageLabel, "优惠");
    SetDefault(itemLabel, "道具");
  }


  private void SetDefault(UILabel label, string text)
  {
    label.text = "[ffffac]" + text + "[-]";
    label.fontSize = 40;
  }

  private void SetYellow(UILabel label, string text)
  {
    label.text = "[ffffff]" + text + "[-]";
    label.fontSize = 80;
  }
}
