/*
 * On click, slides the buy panel out with its tween; when that tween reports order 2, the dialog
 * and facebook panels are tweened away too.
 */
using UnityEngine;
using ZendeLix;

public class BuyCloseBtnControl : MonoBehaviour {	//前段时间消失，获得钻石的界面上的关闭按钮。关闭后消失，并且让getDiamond界面和FaceBook界面消失
    public TweenPosTool buyTool;
    public TweenPosTool dialogTool;
    public TweenPosTool facebookTool;

	void OnClick()
	{
		buyTool.StartTween (true);
		buyTool.OnFinish = StyleStop;

	}

	void StyleStop(int order)
	{
		if(order == 2)
		{
            dialogTool.StartTween(false);	//关闭界面消失
			facebookTool.StartTween(false);
		}
	}

}
