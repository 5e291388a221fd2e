/*
 * A single persistent busy indicator: Start stores the instance, keeps it across scene loads and
 * hides it. StartTips centres it on the main camera and shows it.
 */
using UnityEngine;

public class NetTipsUIHelper : MonoBehaviour {

    public static NetTipsUIHelper Instance;

    public UISprite TurningCircle;

    void Start() {

        Instance = this;
        DontDestroyOnLoad(transform.gameObject);
        StopTips();
    }


    void Update()
    {
        // One full turn per second around the screen axis, whatever the frame rate.
        TurningCircle.transform.Rotate(Vector3.forward, Time.deltaTime * 360);
       
    }


    public void StartTips()
    {
        var myPosition =  Camera.main.transform.position;
        myPosition.z = 0;

        gameObject.transform.position = myPosition;
        

        this.gameObject.SetActive(true);
    }

    public void StopTips()
    {
        this.gameObject.SetActive(false);
    }
}
