/*
 * On Awake, stores the gbox and UI Root(2D) transforms in static fields. OpenUi then loads a named
 * prefab under gbox.
 */
using UnityEngine;

public class UI : MonoBehaviour {
	public static Transform gbox;
	public static Transform uiRoot;
	static UI ui;

	void Awake(){
		gbox = GameObject.Find ("gbox").transform;
		uiRoot = GameObject.Find ("UI Root(2D)").transform;
		ui = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	public static GameObject OpenUi(string name){
		return Utils.LoadPrefab (name,gbox);
	}
}
