/*
 * Shows a randomly chosen word from WordTool on the attached UILabel when the object starts.
 */
using UnityEngine;
using ZendeLix;
public class Tip : MonoBehaviour {
  int index = 0;
  UILabel TipLabel;

	// Use this for initialization
	void Start () {
    TipLabel = GetComponent<UILabel>();
    GetRandomTip();
	}

  void GetTip(int index)
  {
    TipLabel.text = Singleton<WordTool>.Instance.GetWord(index);
    return;
  }
  void GetRandomTip()
  {
    // The integer Random.Range excludes its maximum, so the id is 200, 201 or 202.
    int index = Random.Range(200, 203);
    GetTip(index);
    return;
  }
}
