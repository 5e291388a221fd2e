/*
 * Controls one message box whose layout is chosen by the Init overload that is called. The plain
 * form shows only a cancel button. The timeout form shows the animation object with every button
 * hidden and calls the timeout callback after 10 seconds. The third form shows a yes button
 * labelled by the caller, plus an optional close button. Click handlers destroy the box or call
 * the stored callbacks, and AnimtionShow plays a one-shot bounce tween down to the origin.
 */
using UnityEngine;
using System.Collections;

public class MessageBoxCtl : MonoBehaviour
{
    public UILabel lblTitile;
    public UILabel lblText;
    public GameObject AnimatObj;

    /// <summary>
    /// Only the third Init sets yescall; nocall is set only through this public field.
    /// </summary>
    public MessageBox.BtnYesCallback yescall;
    public MessageBox.BtnNoCallBack nocall;

    public delegate void TimeOutCallBack();


    public GameObject BtnYes;
    public GameObject BtnNo;
    public GameObject BtnCancel;
    public GameObject BtnClose;
    public GameObject TweenPosTarget;
    private TimeOutCallBack mTimeoutcall;

    void Start()
    {


    }

    void Update()
    {


    }

    public void ClickCancel()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// With no yes callback the click does nothing and the box stays. Destroy is deferred by Unity
    /// to the end of the frame, so the callback still runs after it.
    /// </summary>
    public void ClickYes()
    {
        if (yescall != null)
        {
            Destroy(this.gameObject);
            yescall();
        }

    }

    /// <summary>
    /// Does not close the box; any closing is left to the callback.
    /// </summary>
    public void ClickNo()
    {
        if (nocall != null)
        {
            nocall();
        }

    }

    public void Init(string title, string text)
    {
        lblTitile.text = title;
        lblText.text = text;
        AnimatObj.SetActive(false);
        BtnCancel.SetActive(true);
        BtnYes.SetActive(false);
        BtnNo.SetActive(false);
        BtnClose.SetActive(false);
        // Clearing the callback means a timeout coroutine left running from an earlier timeout
        // Init only logs when it finishes.
        mTimeoutcall = null;
    }

    public void Init(string title, string text, TimeOutCallBack timeOutCall)
    {
        lblTitile.text = title;
        lblText.text = text;
        AnimatObj.SetActive(true);
        BtnYes.SetActive(false);
        BtnCancel.SetActive(false);
        BtnNo.SetActive(false);
        BtnClose.SetActive(false);
        // Starting the coroutine before storing the callback works because the field is read only
        // after the 10-second wait.
        StartCoroutine(timeOutInit(10));
        mTimeoutcall = timeOutCall;
    }

    public void Init(string title, string text, bool haveCloseBtn, string BtnTextName, MessageBox.BtnYesCallback mYesCall)
    {
        yescall = mYesCall;
        lblTitile.text = title;
        lblText.text = text;
        AnimatObj.SetActive(false);
        BtnYes.SetActive(true);
        BtnClose.SetActive(haveCloseBtn);
        BtnCancel.SetActive(false);
        BtnNo.SetActive(false);
        BtnYes.GetComponentInChildren<UILabel>().text = BtnTextName;
        mTimeoutcall = null;
    }

    /// <summary>
    /// The callback is read when the wait ends, so a later Init on the same box decides whether
    /// anything is called.
    /// </summary>
    IEnumerator timeOutInit(float time)
    {
        yield return new WaitForSeconds(time);
        Debug.Log("timeout");
        if (mTimeoutcall != null)
        {
            mTimeoutcall();
        }

    }

    public void AnimtionShow()
    {
        if (TweenPosTarget != null)
        {
           TweenPosition  tween = TweenPosTarget.GetComponent<TweenPosition>();
            if (tween == null)
            {
                tween = TweenPosTarget.AddComponent<TweenPosition>();
            }
            tween.style = UITweener.Style.Once;
            tween.method = UITweener.Method.BounceIn;
            // Screen.height / 2 is integer division; for example a 1080-pixel screen gives a start
            // offset of 540.
            tween.from = new Vector3(0, Screen.height / 2, 0);
            tween.to = new Vector3(0, 0, 0);
            tween.delay = 0;
            tween.duration = 1;
            // The object is activated before the tween is reset and played.
            this.gameObject.SetActive(true);
            tween.ResetToBeginning();
            tween.Play();
        }

    }

    /// <summary>
    /// Unlike the instance method, this does not activate the target.
    /// </summary>
    public static void AnimtionShow(GameObject target)
    {
        if (target != null)
        {
            TweenPosition tween = target.GetComponent<TweenPosition>();
            if (tween == null)
            {
                tween = target.AddComponent<TweenPosition>();
            }
            tween.style = UITweener.Style.Once;
            tween.method = UITweener.Method.BounceIn;
            tween.from = new Vector3(0, Screen.height / 2, 0);
            tween.to = new Vector3(0, 0, 0);
            tween.delay = 0;
            tween.duration = 1;
            tween.ResetToBeginning();
            tween.Play();
        }
    }

}
