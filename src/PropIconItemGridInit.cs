/*
 * Fills a grid with one prize icon per entry of ServerBaseMessageExpiry.len when enabled, and
 * destroys them when disabled. Because of this, re-enabling rebuilds the list instead of adding
 * duplicates.
 */
using UnityEngine;
using System.Collections.Generic;
using ZendeLix;

public class PropIconItemGridInit : MonoBehaviour
{

	public UIGrid grid;

	private List<GameObject> Grid=new List<GameObject>();

	void OnEnable()
	{
		// If the grid component is disabled, nothing is created or repositioned.
		if (grid.enabled)
		{
			CreateGrid();
			grid.Reposition();
		}
	}

	void OnDisable()
	{
		foreach (GameObject item in Grid) Destroy(item);
		Grid.Clear();
	}

	public void CreateGrid()
	{   
		// Index i is passed to PrizeInit, so each item shows the reward at that position. If len
		// is 0, the grid stays empty.
		for(int i=0;i<ServerBaseMessageExpiry.len;i++)
		{
			GameObject prizeItem = NGUITools.AddChild(grid.gameObject, (GameObject)Resources.Load("Prefabs/Prize/PrizeItem"));
		   
			Grid.Add(prizeItem);
			PrizeIcoManage prize=prizeItem.GetComponent<PrizeIcoManage>();
			prize.PrizeInit(i);
		}
	}	
	// Update is called once per frame
	void Update()
	{
		
	}
	
}
