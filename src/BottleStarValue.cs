/*
 * On click, shows the star score that matches this object's name in a label, enables this object's
 * UILabel, and then disables it two seconds later.
 */
using UnityEngine;
using System.Collections;

//由UILabel添加   
public class BottleStarValue : MonoBehaviour {

	void OnClick()
    {
		float value1 = GameBgUI.Instance.oneStarScore;
		float value2 = GameBgUI.Instance.twoStarScore;
		float value3 = GameBgUI.Instance.threeStarScore;
		
		if(gameObject.name == "OneStarGold"){
			// GetComponentInChildren also searches this object itself, so the text may be written
			// to the same UILabel that is enabled below.
			gameObject.GetComponentInChildren<UILabel>().text = value1.ToString();	
		}else if(gameObject.name == "TwoStarGold"){
			gameObject.GetComponentInChildren<UILabel>().text = value2.ToString();	
		}
		else if(gameObject.name == "ThreeStarGold"){
			gameObject.GetComponentInChildren<UILabel>().text = value3.ToString();	
		}
		gameObject.GetComponent<UILabel>().enabled = true;
		StartCoroutine(HideLabel(2.0f));
		
    }
    
    IEnumerator HideLabel(float time){
    	yield return new WaitForSeconds(time);  
        gameObject.GetComponent<UILabel>().enabled = false;
    }
}
