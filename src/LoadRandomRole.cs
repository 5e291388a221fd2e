/*
 * Activates one of the first three prefabs at random, never the same index as the last pick, which
 * is stored in a static.
 */
using UnityEngine;

public class LoadRandomRole : MonoBehaviour {

	
    public static  int Index =0;
    public GameObject[] prefabs;
	// Use this for initialization
	void Start () {
        int _index = Random.Range(0, 3);
        // Since Index starts at 0, the first pick is 1 or 2.
        while (_index == Index)
        {
            _index = Random.Range(0, 3);
        }
        Index = _index;
        prefabs[Index].SetActive(true);
	}
}
