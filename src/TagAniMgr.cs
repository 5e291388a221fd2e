/*
 * Shows count badges on the activity tab toggles and highlights the selected tab. Start sends a
 * tips request and immediately fills the badges from locally cached counts through Native.
 * InitTipsBuddle maps toggles named Tag1 to Tag4 to counts in the response. TagAni enlarges the
 * active toggle and counter-scales its badge.
 */
using System.Collections.Generic;
using UnityEngine;

public class TagAniMgr : MonoBehaviour {
    public static TagAniMgr Instance;
    UIToggle CurrActiveToggle;
    void Awake() {
        Instance = this;
    }
    void Start() {
        ZendeLix.Singleton<ActivitiesManager>.Instance.SendMessage(NetMsgDefine.REQUEST_TIPSBUDDLE, 0);
        Native();
    }
    public void Native() {
        TalviNia.ServerResponse serverRes = new TalviNia.ServerResponse();
        TalviNia.GameActivityCountInfo  gaCountInfo = new TalviNia.GameActivityCountInfo ();
        gaCountInfo.firstCharge = FirstRecharge.FRFetchCount;
        gaCountInfo.totalCharge = RechargeCumulative.RCFetchCount;
        gaCountInfo.sevenDay = SevenDays.SDFetchCount;
        Debug.Log(gaCountInfo.firstCharge + " == " + gaCountInfo.totalCharge + "==" + gaCountInfo.sevenDay);
        serverRes.activityCountInfo = gaCountInfo;
        InitTipsBuddle(serverRes);
    }
    /// <summary>
    /// The badge is the toggle's first child and its label is the badge's first child; the sprite
    /// shows when flag is set or count is above zero, and the label is blank for counts of zero or
    /// less.
    /// </summary>
    void TipsBuddle(Transform tran, int count, bool flag) {

        Transform buddle = tran.transform.GetChild(0);
        UILabel num = buddle.GetChild(0).GetComponent<UILabel>();

        buddle.GetComponent<UISprite>().enabled = flag ? true : count > 0 ? true : false;
        num.text = count > 0 ? count.ToString() : string.Empty;
    }
    public void InitTipsBuddle(TalviNia.ServerResponse response) {
        TalviNia.GameActivityCountInfo gaCountInfo = response.activityCountInfo;
        foreach (UIToggle tran in UIToggle.list) {
           // The default of 1 forces the badge on the first time a toggle name is seen. It is
           // overwritten with 0 right away for every toggle in the list, even those with unmatched
           // names, so later calls depend on the count alone.
           bool flag= System.Convert.ToBoolean( PlayerPrefs.GetInt(tran.name,1));
           PlayerPrefs.SetInt(tran.name, 0);
           switch (tran.name) {
               case "Tag1":
                   TipsBuddle(tran.transform, gaCountInfo.firstCharge, flag);
                   break;
               case "Tag2":
                   TipsBuddle(tran.transform, gaCountInfo.totalCharge, flag);
                   break;
               case "Tag3":
                   TipsBuddle(tran.transform, gaCountInfo.monthCard, flag);
                   break;
               case "Tag4":
                   TipsBuddle(tran.transform, gaCountInfo.sevenDay, flag);
                   break;
               default:
                   break;
           }
        }
    }
    public void ChangeTag(int index) {
        Debug.Log ("============== name : " + UIToggle.list[index].name);
        // Simulates a click on the toggle at index; DontRequireReceiver avoids an error when
        // nothing handles OnClick.
        UIToggle.list[index].gameObject.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
    }
    public void TagAni(UIToggle self) {
        UILabel tipsName = self.GetComponent<UILabel>();
        // Group 1's active toggle is enlarged by 1.2 times its current scale, and its badge is set
        // to 0.8 / 1.2, about 0.667, so the badge still appears at 0.8.
        if (self == UIToggle.GetActiveToggle(1)) {
            CurrActiveToggle = self;

            UIToggle.current.transform.localScale *= 1.2f;
            Transform itemNum = UIToggle.current.transform.GetChild(0);
            itemNum.localScale = Vector3.one * 0.8f / 1.2f;
            tipsName.color = Color.white;
            tipsName.effectColor = new Color32(128, 49, 196, 255);
        }
        else {
            // Deselected toggles return to unit scale, and the badge goes back to 0.8 with the
            // non-active label colours.
            self.transform.localScale = Vector3.one;
            Transform itemNum = UIToggle.current.transform.GetChild(0);
            itemNum.localScale = Vector3.one * 0.8f;
            tipsName.color = new Color32(254, 247, 136, 255);
            tipsName.effectColor = new Color32(45, 3, 23, 255);

        }
    }
}
