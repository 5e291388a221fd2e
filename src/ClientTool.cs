using UnityEngine;

public class ClientTool : MonoBehaviour {

    //界面管理器
    public ScreenManager m_sScreenManager;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
