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
	/// 退出（close）结束时回调 2，进入（显示界面）结束时回调 1
	/// </summary>
	public void StartTween(bool close)
	{
		if (!close)
		{
			transform.localPosition = hidePos;
			gameObject.SetActive(true);
		}
		TweenPosition tween = TweenPosition.Begin(gameObject, duration, close ? hidePos : showPos);
		EventDelegate.Add(tween.onFinished, () =>
		{
			if (OnFinish != null)
			{
				OnFinish(close ? 2 : 1);
			}
		}, true);
	}
}
