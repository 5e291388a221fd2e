/*
 * Starts a one-shot coroutine that turns on six loading-point animators in three pairs 0.7 seconds
 * apart, so the points begin animating in a staggered wave.
 */
using UnityEngine;
using System.Collections;

public class LoadingAni : MonoBehaviour {

  public Animator[] LodingPoint;
  int index = 0;
  public float spacing = 1f;
	// Use this for initialization
	void Start () {
    StartCoroutine(UpdatePointAni());
	}

  private IEnumerator UpdatePointAni()
  {
    // Needs at least six animators: 0 and 3 start at once, 1 and 4 after 0.7s, 2 and 5 after 1.4s.
    LodingPoint[0].enabled = true;
    LodingPoint[3].enabled = true;
    yield return new WaitForSeconds(0.7f);
    LodingPoint[1].enabled = true;
    LodingPoint[4].enabled = true;
    yield return new WaitForSeconds(0.7f);
    LodingPoint[2].enabled = true;
    LodingPoint[5].enabled = true;
    index = index + 1;
  }
	
}
