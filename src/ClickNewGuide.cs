/*
 * When clicked, this object asks MainGameManager to remove the game tip and then destroys itself.
 */
using UnityEngine;

public class ClickNewGuide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick(){
		MainGameManager.instance.GameTipDestroy();	
	 	Destroy(gameObject);	
	}
}
