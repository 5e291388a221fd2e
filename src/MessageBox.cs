/*
 * Static helpers that spawn NGUI message box prefabs from Resources. Show and ShowFaceBookConnect
 * share one MessageBoxCtl held in self, creating and animating it only when absent and otherwise
 * just re-initialising it. The logout and purchase dialogs create a fresh box on each call and
 * animate it through its TweenPosTarget. ShowHighScore only adds the high-score panel under the
 * given parent.
 */
using UnityEngine;
using ZendeLix;

public class MessageBox {
    /// <summary>
    /// While this is non-null, Show and ShowFaceBookConnect replace the open box's contents instead
    /// of creating another.
    /// </summary>
    public static MessageBoxCtl self;

    public delegate void BtnYesCallback();
    public delegate void BtnNoCallBack();


    /// <summary>
    /// 创建MessageBox
    /// </summary>
    /// <param name="BtnClose">是否有关闭按钮</param>
    public static void Show(string Title, string Text, bool BtnClose, string TextBtn, BtnYesCallback yesEvent)
    {
        // The entrance animation plays only when the box is created; an already open box just gets
        // its new text.
        if (self == null)
        {
            GameObject gobj = NGUITools.AddChild(null, Resources.Load("Prefabs/GameHall/MessageBox") as GameObject);
            self = gobj.GetComponent<MessageBoxCtl>();
            self.AnimtionShow();
        }
        self.Init(Title, Text, BtnClose, TextBtn, yesEvent);

    }

    public static void ShowHighScore(GameObject obj)
    {
        GameObject gobj = NGUITools.AddChild(obj, Resources.Load("Prefabs/GameHall/HighscoreUI") as GameObject);
        // Placed 108 units above the parent's origin in local space.
        gobj.transform.localPosition = new Vector3(0, 108, 0);
    }

    /// <summary>
    /// 脸书连接提示
    /// </summary>
    public static void ShowFaceBookConnect(string title, string text, bool loading, string TimeoutTitle, string TimeoutText)
    {

        if (self == null)
        {
            GameObject gobj = NGUITools.AddChild(null, Resources.Load("Prefabs/GameHall/MessageBox") as GameObject);
            self = gobj.GetComponent<MessageBoxCtl>();
            self.AnimtionShow();
        }

        if (loading)
        {
            // With loading, the third argument is a callback that re-initialises the same box with
            // the timeout title and text.
            self.Init(title, text, () =>
            {
                self.Init(TimeoutTitle, TimeoutText);
            });
        }
        else
        {
            self.Init(title, text);
        }
    }

    public static void ShowMessageFaceBookLogout(BtnYesCallback callback)
    {
        GameObject gobj = NGUITools.AddChild(null, Resources.Load("Prefabs/GameHall/MessageBox") as GameObject);
        gobj.transform.localPosition = new Vector3(0, 0, 0);
        gobj.GetComponent<MessageBoxCtl>().Init("logout", "do you want to logout?", true, "logout!", callback);
        MessageBoxCtl.AnimtionShow(gobj.GetComponent<MessageBoxCtl>().TweenPosTarget);

    }

    public static void ShowMessageBuySucsess(BtnYesCallback callback)
    {
        GameObject gobj = NGUITools.AddChild(null, Resources.Load("Prefabs/GameHall/MessageBox") as GameObject);
        gobj.transform.localPosition = new Vector3(0, 0, 0);
        // Title, text and button label come from WordTool by ids 309, 310 and 311; false is passed
        // where Show takes its close-button flag.
        gobj.GetComponent<MessageBoxCtl>().Init(Singleton<WordTool>.Instance.GetWord(309), Singleton<WordTool>.Instance.GetWord(310), false, Singleton<WordTool>.Instance.GetWord(311), callback);
        MessageBoxCtl.AnimtionShow(gobj.GetComponent<MessageBoxCtl>().TweenPosTarget);

    }

}
