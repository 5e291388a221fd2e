/*
 * Hooks every direct child of this object as a menu button. A click does nothing if a GameObject
 * named after the button plus "UI" already exists. Otherwise it sets the FuzzyScript background,
 * if that instance exists, and plays the button sound.
 */
using UnityEngine;
using System.Collections;
using ZendeLix;

public class MenuBtns : MonoBehaviour {
	private Transform menus;
	private string path;
	private bool isClick = true;
	// Use this for initialization
	void Start () {
		path = "Prefabs/";
		menus = transform;
		UIMenusBtnEvent();
	}
	
	void UIMenusBtnEvent(){
		foreach (Transform tf in menus) {
			UIEventListener.Get(tf.gameObject).onClick = OnMenuBtnClick;
		}
	}
	
	//按钮监听
	void OnMenuBtnClick(GameObject btn){
		if(GameObject.Find(btn.name+"UI")){
			return;
		}
		if(FuzzyScript.instance != null){
			FuzzyScript.instance.SystemSetBg();
		}
		Singleton<PlaySoundManager>.Instance.PlayButtonSound();
	}
	
	IEnumerator WaitTime(float seconds){
		yield return new WaitForSeconds(seconds);
	}
	
}
