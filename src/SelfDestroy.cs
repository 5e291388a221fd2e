/*
 * Destroys its tip object after a delay chosen by the object's name at start, with extra steps for
 * the win-condition tip, which plays a sound and notifies the game manager. The tip can also be
 * removed early through vanish, or by a click when it is the rewards tip.
 */
using System.Collections;
using System.Collections.Generic;
using ZendeLix;
using UnityEngine;

/// <summary>
///   Class Name :  SelfDestroy
///   DESC : 
///   destroy self
///   When : the object has been instantiate..
///   Attatch Struct Chill : rewardsTip  joinNetTip  UpLoadIngTip  ReplevinNoMoney  ReplevinRepeat  SERVERFAILSIGN
/// </summary>
public class SelfDestroy : MonoBehaviour
{
  private string selfName;


  void Start()
  {
    selfName = gameObject.name;
    
    // The cases match the "(Clone)" suffix Unity adds to instantiated prefabs, so a renamed object
    // falls through to the 2-second default.
    switch (selfName)
    {
      case "RewardsTip(Clone)":

        StartCoroutine(DestroyGame(5f));
        break;
      case "JoinNetTip(Clone)":
        StartCoroutine(DestroyGame(1f));
        break;
      case "ReplevinRepeat(Clone)":
        StartCoroutine(DestroyGame(2f));
        break;
      case "WinCondition(Clone)":
        PlaySoundManager.Instance.PlayTipSound();
        StartCoroutine(DestroyGame(3f));
        break;
      default:
        StartCoroutine(DestroyGame(2f));
        break;
    }
  }

  private IEnumerator DestroyGame( float time)
  {
    yield return new WaitForSeconds(time);
    // The name is checked again after the wait, so the manager callback runs only for the
    // win-condition tip.
    switch (selfName)
    {
      case "WinCondition(Clone)":
       MainGameManager.instance.GameTipDestroy();
        break;
    }
    Destroy(gameObject);
  }

  public void vanish()
  {
    Destroy(gameObject);
  }
  void OnClick()
  {
    if (gameObject.name == "RewardsTip(Clone)")
    {
      Destroy(gameObject);
    }
  }
}
