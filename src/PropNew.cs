/*
 * Shows a variant of the prop popup that checks player item 7 and closes on a ten-second timeout
 * instead of a visible countdown. OnEnable starts the CloseButton coroutine. If CloseBtn has not
 * set IsOnclick by the time the wait ends, the coroutine finishes the game as a loss.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

public class PropNew : MonoBehaviour
{
    public static Prop Instance;
    public UILabel PropText;
    public UILabel propsLabel;
    public PlayerInfo package;
    public bool IsOnclick = false;

    void Start()
    {
        package = PlayerInfo.GetInstence();
        HaveProp();
    }

    void OnEnable()
    {
        // The coroutine is started by name, so the same string can stop it; 10f is the wait in
        // seconds.
        StartCoroutine("CloseButton", 10f);
        PropText.text = Singleton<WordTool>.Instance.GetWord(2519);
    }
    

    /// <summary>
    /// 是否有道具
    /// </summary>
    public void HaveProp()
    {
        int score = package.GetPlayerItems(7);
        if (score > 0)
        {
            GameObject openBtn = transform.Find("BG/OKSprite").gameObject;
            openBtn.SetActive(false);
            PropsNumShowInitialize();
        }
        else
        {
            GameObject openBtn = transform.FindChild("BG/CancelSprite").gameObject;
            openBtn.SetActive(false);
        }
    }
    /// <summary>
    /// 道具显示数量
    /// </summary>
    public void PropsNumShowInitialize()
    {
        propsLabel.text = "" + package.GetPlayerItems(7);
    }
    /// <summary>
    /// 有道具继续游戏
    /// </summary>
    public void HavePropContinue()
    {
        PropsButton.instance.ShowClickEffect("Tool6");
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 无道具继续游戏
    /// </summary>
    public void NoHaveProp()
    {
        // Without the item, payment for item 10 opens before the Tool6 effect is applied.
        PropsButton.instance.IsPayShow(10);
        PropsButton.instance.ShowClickEffect("Tool6");
        Destroy(this.gameObject);
    }
    /// <summary>
    /// 关闭返回
    /// </summary>
    public void CloseBtn()
    {
        StartCoroutine(MainGameManager.instance.GameFinishi(false));
        transform.localPosition = new Vector3(0, -1, -10);
        IsOnclick = true;
    }
    IEnumerator CloseButton(float a)
    {
        // After a click the wait is skipped and the check below exits, so GameFinishi is not
        // started a second time.
        if (!IsOnclick)
        {
            yield return new WaitForSeconds(a);
        }
        if (IsOnclick) yield break; // 已点关闭，游戏已结束
        StartCoroutine(MainGameManager.instance.GameFinishi(false));
        transform.localPosition = new Vector3(0, -1, -10);
    }
}
