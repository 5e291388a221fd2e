using UnityEngine;

public class BuyResultCtrl : MonoBehaviour {
    public GameObject SuccessObj;
    public GameObject FailObj;
    static BuyResultCtrl br;
    public static BuyResultCtrl Instacne
    {
        get
        {
            return br;
        }
    }

	void Start () {
         br = this;
	}

    public void OpenSuccess()
    {
        SuccessObj.SetActive(true);
    }
    public void OpenFail()
    {
        FailObj.SetActive(true);
    }
}
