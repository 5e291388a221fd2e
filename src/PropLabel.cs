using UnityEngine;
/// <summary>
/// Prop Lable，道具上装饰的文字，包括ICON上的文字以及Time。
/// </summary>
public class PropLabel : MonoBehaviour {

    void Start()
    {
        // Only the object named "Time" loops its scale tween. It must carry a TweenScale.
        if (this.gameObject.name == "Time") 
        {                                   //道具图标上的 x1文字不用放大
            this.gameObject.GetComponent<TweenScale>().style = UITweener.Style.Loop;
            this.gameObject.GetComponent<UITweener>().PlayForward();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
