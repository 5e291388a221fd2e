/*
 * On click, shows the sign background effect if one exists, then plays the button sound.
 */
using UnityEngine;
using ZendeLix;

public class SignShow : MonoBehaviour {
	
	void OnClick () { 
		if (FuzzyScript.instance != null) {
			FuzzyScript.instance.SignUIFuzzyBg ();
		}
		
		
		Singleton<PlaySoundManager>.Instance.PlayButtonSound ();
	}
}
