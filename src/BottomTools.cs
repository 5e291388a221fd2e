/*
 * Manages a tool strip inside a scroll panel. On wake it hides every tool after the first five.
 * Each frame it reads the current level's m_CountScore: at 5 or below it calls ShowAddTools, and
 * above 5 it moves the panel back and locks scrolling.
 */
using UnityEngine;

public class BottomTools : MonoBehaviour {
	/* 商店UI左边 */
	public GameObject[] bottomTools; 
    
	private GameObject dragPanel;
	
	private Vector3 initialVect = new Vector3(-230.0f,-580.0f,0.0f);
	
	
	void Awake () {
		dragPanel = GetComponentInChildren<UIPanel>().gameObject;
		for(int i = 0;i < bottomTools.Length; i++)
	    {
			if (i >= 5) {
				bottomTools[i].SetActive(false);
			}
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(MainGameManager.instance.curLevelinfo.m_CountScore <= 5)
		{
			ShowAddTools();
		}
		else
		{
			InitialPos();
		}
	}
	
	public void InitialPos()
	{
			dragPanel.transform.position = initialVect;
			// Update runs this every frame while m_CountScore is above 5, so scrolling turned on
			// by EnableDrag is turned off again on the next frame.
			dragPanel.GetComponent<UIScrollView>().enabled = false;

	}
	
	
	
	public void EnableDrag()
	{
		dragPanel.GetComponent<UIScrollView>().enabled = true;
	}
	
	public void ShowAddTools() {
	}

}
