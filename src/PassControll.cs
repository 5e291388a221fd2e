using UnityEngine;

public class PassControll : MonoBehaviour {


    public GameObject battlePanle;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClick()
    {
        Debug.Log("顶顶顶顶");

    }


    public void Return_Btn_OnClick()
    {
        this.gameObject.SetActive(false);
        battlePanle.SetActive(true);
    
    }
}
