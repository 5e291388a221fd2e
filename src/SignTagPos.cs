/*
 * At start, publishes itself statically and caches the SignButTag components found in its
 * hierarchy.
 */
using UnityEngine;

public class SignTagPos : MonoBehaviour {

	public static SignTagPos instance;

	public SignButTag[] signTag;

	// Use this for initialization
	void Start () {
		instance = this;
		signTag = gameObject.GetComponentsInChildren<SignButTag> ();
	}

}
