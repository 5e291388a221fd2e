/*
 * Tweens the attached object over 0.5 seconds toward an offset derived from the silver panel
 * sprite's position. It then plays a sound, destroys itself and schedules removal of the hall's
 * silver effect.
 */
using ZendeLix;
using UnityEngine;

public class EffAnimation : MonoBehaviour
{
  // Use this for initialization
  void Start()
  {
    //将动画效果变换到坐标值
    GameObject pwSilverEnd = GameHallSceneCtrl.Instance.GetSilverObj().gameObject.GetComponent<SilverPanel>().sprite.gameObject;
    Vector3 vc = pwSilverEnd.transform.position - GameHallSceneCtrl.Instance.uiRoot.position -
                 UISign.uiSign.eff.transform.localPosition;
    TweenPosition tweenPosition = TweenPosition.Begin(gameObject, 0.5f, vc);
    EventDelegate.Add(tweenPosition.onFinished, new EventDelegate.Callback(Finish));
  }


  private void Finish()
  {
    PlaySoundManager.Instance.PlaySound(144);
    Destroy(gameObject);
    // Destroy is deferred to the end of the frame, so the lines below still run; the null check
    // skips cleanup if the hall controller is gone.
    if (GameHallSceneCtrl.Instance == null)
    {
      return;
    }
    if (GameHallSceneCtrl.Instance.silverEff)
    {
      Destroy(GameHallSceneCtrl.Instance.silverEff, 1);
    }
  }
}
