using UnityEngine;

public class TestScript : MonoBehaviour {
	public GameObject pause;
	public GameObject score;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Q)){
			pause.GetComponent<ControlPauseDialog>().OpenPauseDialog();
		}
		
		if(Input.GetKeyDown(KeyCode.A)){
			score.GetComponent<ControlScoreDialog>().OpenScoreDialog();
		}
	}
}
