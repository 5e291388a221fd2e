/*
 * Shows a reward tooltip for one sign-in day when its button is clicked. Each click clears the
 * reward lists, creates the tooltip under the button if no object tagged SignRewards exists, and
 * loads the ModelSignRewards record whose ID is butTag. It fills index-aligned lists of sprite
 * names and counts, binds seven slot children of the tagged tooltip, shows one slot per positive
 * reward field and sizes the background to match.
 */
using System;
using System.Collections.Generic;
using ZendeLix;
using UnityEngine;

/// <summary>
///   Class Name : SignButTag
///   DESC : 
///   From UISign, Get Differnet Name And Number Of Rewards,
///   When : sign but has been clicked; every sign button has its own butTag
/// </summary>
public class SignButTag : MonoBehaviour
{
  /// <summary>
  /// Set per button; used both as the ModelSignRewards record ID and as the day compared with
  /// UISign._signButTime.
  /// </summary>
  public int butTag;

  /// <summary>
  /// Seven display slots of each kind, bound by name lookup on every click, so at most seven
  /// rewards can be shown.
  /// </summary>
  private GameObject[] SignRewardsSmallLogo = new GameObject[7];
  private GameObject[] Label_RewardNumber = new GameObject[7];
  private GameObject[] signRewardsBg = new GameObject[7];
  private string[] excelColName = new string[] { "model.GoldMoney", "model.SilverMoney", "model.Refresh", "model.Hammer", "model.LastStep", "model.Change", "model.MagicWand", "model.AddFive", "model.SmallPower", "model.MiddlePower" };//记录了excel中每个道具的变量名
  /// <summary>
  /// Static, so it holds the butTag of the last button clicked in any SignButTag.
  /// </summary>
  public static int signedButID;
  private GameObject signRewards;
  private GameObject uiRootUI;
  private UISprite RewardsSpriteBg;
  private int RewardsSpriteBgX;
  private int RewardsSpriteBgY;

  private GameObject spriteBg;
  private ModelSignRewards model;
  private List<string> nameRewards = new List<string>();
  private List<int> numRewards = new List<int>();
  /// <summary>
  /// Becomes true only when this component creates the tooltip, and nothing in this class sets it
  /// back, so later clicks on the same button keep rewriting the countdown label.
  /// </summary>
  public bool isClickTipShow = false;

  //道具对应图片的名字
  private string[] rewardsNum = new[]
        {
            "zjm_icon_01", "zjm_icon_03", "dj_icon_08", "dj_icon_01", "dj_icon_05", "dj_icon_07", "dj_icon_04",
            "dj_icon_03", "djml_icon_12", "djml_icon_11"
        };
  //道具number-name键值对
  private Dictionary<string, string> nameAndRewards = new Dictionary<string, string>();

  #region Main Modes

  /// <summary>
  /// Order matters: the lists are cleared before RewardsContentsShow appends to them, and the
  /// tooltip must exist before it is searched for by tag.
  /// </summary>
  private void OnClick()
  {
    RewardsInfoInit();
    InstantiateSignRewards();
    RewardsContentsShow();
    CurrentTime();
  }

  private void RewardsInfoInit()
  {
    nameRewards.Clear();
    numRewards.Clear();
  }

  private void InstantiateSignRewards()
  {
    // Only one tooltip exists at a time. If another button's tooltip is still present, none is
    // made, and RewardsContentsShow refills that tooltip with this button's rewards.
    if (!GameObject.FindWithTag("SignRewards"))
    {
      signRewards = Instantiate(Resources.Load("Prefabs/SignPrefabs/RewardsTip")) as GameObject;
      signRewards.transform.parent = gameObject.transform;
      signRewards.transform.localPosition = new Vector2(6f, 0);
      isClickTipShow = true;
    
    }
  }

  private void SignRewardsSpriteSize()
  {
  }


  /// <summary>
  /// Make It Visible or Not
  /// </summary>
  /// <param name="num"></param>
  private void IsShowRewards(int num)
  {
    // Requires all seven slot entries to be bound and at least num entries in both lists. For num
    // 3, slots 0 to 2 show an icon and an X-prefixed count, and slots 3 to 6 are hidden.
    for (int i = 0; i < SignRewardsSmallLogo.Length; i++)
    {
      if (i < num)
      {
        SignRewardsSmallLogo[i].SetActive(true);
        Label_RewardNumber[i].SetActive(true);
        signRewardsBg[i].SetActive(true);

        SignRewardsSmallLogo[i].GetComponent<UISprite>().spriteName = nameRewards[i];
        Label_RewardNumber[i].GetComponent<UILabel>().text = "X" + numRewards[i].ToString();
      }
      else
      {
        SignRewardsSmallLogo[i].SetActive(false);
        Label_RewardNumber[i].SetActive(false);
        signRewardsBg[i].SetActive(false);
      }
    }
  }
  #endregion

  #region Launch

  private void CurrentTime()
  {
    string year = DateTime.Now.Year.ToString();
    string month;
    if (DateTime.Now.Month > 9)
    {
      month = DateTime.Now.Month.ToString();
    }
    else
    {
      month = "0" + DateTime.Now.Month.ToString();
    }
    string day;
    if (DateTime.Now.Day > 9)
    {
      day = DateTime.Now.Day.ToString();
    }
    else
    {
      day = "0" + DateTime.Now.Day.ToString();
    }
    string today = year + month + day;
  }
  private void RewardsContentsShow()
  {
    signedButID = butTag;
    if (isClickTipShow)
    {
      // For butTag 5 and _signButTime 3, daysLeft is 2 and the countdown text is shown; zero or
      // less selects the fixed text in the else branch.
      int daysLeft = signedButID - UISign.uiSign._signButTime;
      // The label is taken from under whichever object in the tooltip carries a SelfDestroy
      // component.
      GameObject cfgTip = signRewards.GetComponentInChildren<SelfDestroy>().gameObject;
      if (daysLeft > 0)

        cfgTip.GetComponentInChildren<UILabel>().text = "再签到" + daysLeft + "天可以领取";
      else
        cfgTip.GetComponentInChildren<UILabel>().text = "已领取";
    }

    model = DataManager.Instance.GetModel<ModelSignRewards>((int)EC_DataModel.ModelSignRewards_ID, signedButID);
    //Sign Rewards Of The Number
    int Num = 0;
    // Counts the fields that are above zero; with GoldMoney 100, Hammer 3 and the rest 0, Num is
    // 2.
    Num += GetNumber(model.GoldMoney);
    Num += GetNumber(model.SilverMoney);
    Num += GetNumber(model.Refresh);
    Num += GetNumber(model.Hammer);
    Num += GetNumber(model.Change);
    Num += GetNumber(model.MagicWand);
    Num += GetNumber(model.AddFive);
    Num += GetNumber(model.SmallPower);
    Num += GetNumber(model.MiddlePower);
    
    //Send One Information To List
    if (model.GoldMoney != 0)
    {
      // Gold and silver use their amount as the count and their ID field directly as the sprite
      // name. The item fields below hold a shop item ID whose Icon names the sprite, and their
      // count comes from the matching Num field. Each branch adds to both lists, so the lists stay
      // aligned in this order.
      nameRewards.Add(model.GoldMoneyID);
      numRewards.Add(model.GoldMoney);
    }
    if (model.SilverMoney != 0)
    {
      nameRewards.Add(model.SilverMoneyID);
      numRewards.Add(model.SilverMoney);
    }

    if (model.Refresh != 0)//刷新
    {
      numRewards.Add(model.RefreshNum);
      nameRewards.Add(GetName(model.Refresh));
    }
    if (model.Hammer != 0)//榔头
    {
      numRewards.Add(model.HammerNum);
      nameRewards.Add(GetName(model.Hammer));
    }

    if (model.Change != 0)//交换
    {
      numRewards.Add(model.ChangeNum);
      nameRewards.Add(GetName(model.Change));
    }

    if (model.MagicWand != 0)//魔棒
    {
      numRewards.Add(model.MagicWandNum);
      nameRewards.Add(GetName(model.MagicWand));
    }

    if (model.AddFive != 0)//加五步
    {
      numRewards.Add(model.AddFiveNum);
      nameRewards.Add(GetName(model.AddFive));
    }

    if (model.SmallPower != 0)//小能力
    {
      numRewards.Add(model.SmallPowerNum);
      nameRewards.Add(GetName(model.SmallPower));
    }

    if (model.MiddlePower != 0)//中能力
    {
      numRewards.Add(model.MiddlePowerNum);
      nameRewards.Add(GetName(model.MiddlePower));
    }

    // The tooltip is found again by tag on each click, so the slots point at the tooltip now
    // shown; a missing child name throws when .gameObject is read.
    spriteBg = GameObject.FindWithTag("SignRewards");
    SignRewardsSmallLogo[0] = spriteBg.transform.FindChild("SignRewardsSmallLogo1").gameObject;
    SignRewardsSmallLogo[1] = spriteBg.transform.FindChild("SignRewardsSmallLogo2").gameObject;
    SignRewardsSmallLogo[2] = spriteBg.transform.FindChild("SignRewardsSmallLogo3").gameObject;
    SignRewardsSmallLogo[3] = spriteBg.transform.FindChild("SignRewardsSmallLogo4").gameObject;
    SignRewardsSmallLogo[4] = spriteBg.transform.FindChild("SignRewardsSmallLogo5").gameObject;
    SignRewardsSmallLogo[5] = spriteBg.transform.FindChild("SignRewardsSmallLogo6").gameObject;
    SignRewardsSmallLogo[6] = spriteBg.transform.FindChild("SignRewardsSmallLogo7").gameObject;

    Label_RewardNumber[0] = spriteBg.transform.FindChild("Label_RewardNumber1").gameObject;
    Label_RewardNumber[1] = spriteBg.transform.FindChild("Label_RewardNumber2").gameObject;
    Label_RewardNumber[2] = spriteBg.transform.FindChild("Label_RewardNumber3").gameObject;
    Label_RewardNumber[3] = spriteBg.transform.FindChild("Label_RewardNumber4").gameObject;
    Label_RewardNumber[4] = spriteBg.transform.FindChild("Label_RewardNumber5").gameObject;
    Label_RewardNumber[5] = spriteBg.transform.FindChild("Label_RewardNumber6").gameObject;
    Label_RewardNumber[6] = spriteBg.transform.FindChild("Label_RewardNumber7").gameObject;

    signRewardsBg[0] = spriteBg.transform.FindChild("SignRewardsBg1").gameObject;
    signRewardsBg[1] = spriteBg.transform.FindChild("SignRewardsBg2").gameObject;
    signRewardsBg[2] = spriteBg.transform.FindChild("SignRewardsBg3").gameObject;
    signRewardsBg[3] = spriteBg.transform.FindChild("SignRewardsBg4").gameObject;
    signRewardsBg[4] = spriteBg.transform.FindChild("SignRewardsBg5").gameObject;
    signRewardsBg[5] = spriteBg.transform.FindChild("SignRewardsBg6").gameObject;
    signRewardsBg[6] = spriteBg.transform.FindChild("SignRewardsBg7").gameObject;

    //Make Visible
    switch (Num)
    {
      // Each height is a base plus 10, so three rewards give 260. A count of 8 only sets 160
      // without changing slots. Any other value keeps this component's previous height, which is
      // zero at first.
      case 1:
        RewardsSpriteBgY = 150 + 10;
        IsShowRewards(1);
        break;
      case 2:
        RewardsSpriteBgY = 200 + 10;
        IsShowRewards(2);
        break;
      case 3:
        RewardsSpriteBgY = 250 + 10;
        IsShowRewards(3);
        break;
      case 4:
        RewardsSpriteBgY = 300 + 10;
        IsShowRewards(4);
        break;
      case 5:
        RewardsSpriteBgY = 330 + 10;
        IsShowRewards(5);
        break;
      case 6:
        RewardsSpriteBgY = 390 + 10;
        IsShowRewards(6);
        break;
      case 7:
        RewardsSpriteBgY = 450 + 10;
        IsShowRewards(7);
        break;
      case 8:
        RewardsSpriteBgY = 160;
        Debug.Log("最多7，超过7,报错");
        break;
      default:
        Debug.Log("没有传人值啊");
        break;
    }

    // The height and the (6, -15) position are applied on every click, whichever case ran.
    spriteBg.transform.FindChild("SignRewardsSpriteBg").gameObject.GetComponent<UISprite>().height = RewardsSpriteBgY;
    spriteBg.transform.FindChild("SignRewardsSpriteBg").gameObject.transform.localPosition = new Vector3(6, -15, 0);
  }

  private void ShowRewards()
  {
    SignRewardsSmallLogo[0].GetComponent<UISprite>().spriteName = nameRewards[0];
    Label_RewardNumber[0].GetComponent<UILabel>().text = numRewards[0].ToString();
  }
  /// <summary>
  /// Writes icons and plain counts into the first count slots without changing which slots are
  /// active.
  /// </summary>
  private void ShowRewardItems(int count)
  {
    for (int i = 0; i < count; i++)
    {
      SignRewardsSmallLogo[i].GetComponent<UISprite>().spriteName = nameRewards[i];
      Label_RewardNumber[i].GetComponent<UILabel>().text = numRewards[i].ToString();
    }
  }
  #endregion

  #region Check Value
  /// <summary>
  /// Returns 1 for a positive value and 0 for zero or a negative one.
  /// </summary>
  private int GetNumber(int a)
  {
    return a > 0 ? 1 : 0;
  }

  /// <summary>
  /// Treats rewardID as a shop item ID and returns its Icon, which the slots use as a UISprite
  /// name.
  /// </summary>
  private string GetName(int rewardID)
  {
    ModelShopItem model = DataManager.Instance.GetModel<ModelShopItem>((int)EC_DataModel.ModelShopItem_ID, rewardID);
    return model.Icon;
  }
  private int GetRewardNum(int rewardID)
  {
    ModelShopItem model = DataManager.Instance.GetModel<ModelShopItem>((int)EC_DataModel.ModelShopItem_ID, rewardID);
    return 2;
  }
  private void ReadExcel(int num)
  {

  }
  #endregion

}
