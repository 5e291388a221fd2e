/*
 * Handles clicks by btnTag. "NextSay" destroys the enclosing UIPanel's object. "GoBuyGold" opens
 * the hall's buy-gold view first and then destroys that panel.
 */
using UnityEngine;

public class SignGameButton : MonoBehaviour {

  public string btnTag;
	// Use this for initialization
	void Start () {
	
	}

  void OnClick()
  {
    if (btnTag == "NextSay")
    {
      Destroy(gameObject.GetComponentInParent<UIPanel>().gameObject);
    }
    if (btnTag == "GoBuyGold")
    {
      
      GameHallSceneCtrl.Instance.OpenBuyGold();
      Destroy(gameObject.GetComponentInParent<UIPanel>().gameObject);
    }
  }
}
