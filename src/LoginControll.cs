using UnityEngine;
using ZendeLix;
public class LoginControll : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Start_Btn_OnClick()
	{
		// The click sound is played before the screen change is requested.
		Singleton<PlaySoundManager>.Instance.PlaySound (gameObject, EPlaySoundTypes.BUTTON_CLICK);
		// Asks for the GAMEHALL screen, passing LOADING as the second screen name.
		ScreenManager.Instance.ChangeScreen (this, "GAMEHALL", "LOADING", null);
	}
	public void Facebook_Btn_OnClick()
	{

	}
}
