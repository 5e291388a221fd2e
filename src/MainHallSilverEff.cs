/*
 * Collects the child sprites once at start, then a coroutine adds EffAnimation to each one 0.1
 * seconds apart, so they move off in sequence.
 */
using System.Collections;
using UnityEngine;

public class MainHallSilverEff : MonoBehaviour
{
  private UISprite[] uiSprite;

	// Use this for initialization
	void Start () {
    uiSprite = GetComponentsInChildren<UISprite>();
    StartCoroutine(AddAnimation());
	}

  IEnumerator AddAnimation()
  {
      for (int i = 0; i < uiSprite.Length; i++)
      {
          yield return new WaitForSeconds(0.10f);
          uiSprite[i].gameObject.AddComponent<EffAnimation>();
      }
  }
}
