using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面进出的位移动画
/// </summary>
public class TweenPosTool : MonoBehaviour
{
	public delegate void Finish(int order);

	/// <summary>
	/// 动画结束的回调
	/// </summary>
	public Finish OnFinish;

	public void StartTween(bool forward)
	{
		// TODO issue 6
	}
}
