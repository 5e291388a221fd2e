using UnityEngine;

public class FreshEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.position = new Vector3(0,700,-100) ;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (0,-600*Time.deltaTime,0);
	}
}
