/*
 * While enabled outside GameScene, the Android back key closes the sign dialog. In GameHall that
 * starts the child TweenPosTool tween and destroys the UIScore-tagged object after half a second.
 */
using UnityEngine;

public class SignRoot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void CloseSignDialog(){
		if (Application.loadedLevelName == "GameHall") {
			GetComponentInChildren<TweenPosTool> ().StartTween (true);
			Object.Destroy (GameObject.FindWithTag ("UIScore").gameObject, 0.5f);
		}
		

	}

	void OnEnable()
	{
		if(Application.loadedLevelName == "GameScene")
			return;
		AndroidBackKey.Instance.ClickBackKey = CloseSignDialog;
	}

	void OnDisable()
	{
		AndroidBackKey.Instance.ClickBackKey = null;
	}
}
