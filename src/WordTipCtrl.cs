/*
 * Shows the word for WordId on TipLbl, and destroys its own object when the tip is clicked.
 */
using UnityEngine;
using ZendeLix;
public class WordTipCtrl : MonoBehaviour {
  public UILabel TipLbl;
  public int WordId;

	void Start () {
    TipLbl.text = Singleton<WordTool>.Instance.GetWord(WordId);
	}

  public void  ClickTip()
  {
    GameObject.DestroyImmediate(this.gameObject);
  }
}
