/*
 * Shows the purchase success or failure panel by activating its GameObject. The static Instacne
 * accessor is set in Start, so it is null before then.
 */
using UnityEngine;

public class BuyResultCtrl : MonoBehaviour {
    public GameObject SuccessObj;
    public GameObject FailObj;
    static BuyResultCtrl instance;
    public static BuyResultCtrl Instacne
    {
        get
        {
            return instance;
        }
    }

	void Start () {
         instance = this;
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
