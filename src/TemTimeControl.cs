/*
 * Runs one frame-based countdown at a time: TimeControl stores a wait length and a callback and
 * starts the clock, and Update adds smoothed frame time until the total passes the wait, then
 * stops, resets to zero and invokes the callback. Starting again replaces the stored callback.
 */
using UnityEngine;
using ZendeLix;

public class TemTimeControl : MonoBehaviour
{
    public delegate void FinishCallBackAdd3();
    public event FinishCallBackAdd3 finishCallBackEventAdd3;

    /// <summary>
    /// Assigned in Start, so it points to the latest instance whose Start has run.
    /// </summary>
    public static TemTimeControl instance;

    /// <summary>
    /// 判断技能是否使用 
    /// </summary>
    private bool isStart ;

    /// <summary>
    /// 时间
    /// </summary>
    private float timeNum ;

    private float timeControlNumber;

    private bool isStartClear;

    private float timeNumClear;

    private float timeControlNumberClear;

    public FinishCallBackAdd3 FuctionMethodAdd3;

    // Use this for initialization
    void Start()
    {
        instance = this;
        FuctionMethodAdd3 = null;
    }

    // Update is called once per frame
    void Update()
    {
        if (isStart)
        {
            timeNum += Time.smoothDeltaTime;
        }
        // Strictly greater: with a 2-second wait and 0.5-second frames, the callback fires at 2.5,
        // not at 2.0.
        if (timeNum > timeControlNumber)
        {
            

            isStart = false;
            timeNum = 0;
            Debug.Log("huhuh=" + timeNum + "^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
            FuctionMethodAdd3();
        }
    }

    public void TimeControl(bool timeStart, float waitTimeNum, FinishCallBackAdd3 finishCallBackFun)
    {
        // A false flag leaves the running countdown and its callback unchanged.
        if (timeStart)
        {
            timeControlNumber = waitTimeNum;

            isStart = true;
            FuctionMethodAdd3 = finishCallBackFun;
        }
    }

    void finishCallBackMethod()
    {
        Debug.Log("lalallalalaallalalalalalaalal***********************finishCallBack");
        FuctionMethodAdd3 = null;
        
    }

}
