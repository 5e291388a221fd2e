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

	/// <summary>
	/// 界面外的位置
	/// </summary>
	public Vector3 hidePos;

	/// <summary>
	/// 界面显示的位置
	/// </summary>
	public Vector3 showPos;

	public float duration = 0.3f;

	/// <summary>
	/// 进入（forward）结束时回调 1，退出结束时回调 2
	/// </summary>
	public void StartTween(bool forward)
	{
		if (forward)
		{
			transform.localPosition = hidePos;
		}
		TweenPosition tween = TweenPosition.Begin(gameObject, duration, forward ? showPos : hidePos);
		EventDelegate.Add(tween.onFinished, () =>
		{
			if (OnFinish != null)
			{
				OnFinish(forward ? 1 : 2);
			}
		}, true);
	}
}
