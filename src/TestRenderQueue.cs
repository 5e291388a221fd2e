/*
 * At start, collects the shared material of each Renderer in the descendants, not this object
 * itself, and sets its render queue to RendererQueue. Because the material is shared, the change
 * reaches every user of it. Reset reapplies the value.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestRenderQueue : MonoBehaviour {

		protected List<Material> matList = new List<Material>();
		
		public int RendererQueue = 5000;
		
		// Use this for initialization
		void Start () {
			matList.Clear();
			
			FindMaterial(transform);
			
			Reset();
	    }
		
		void FindMaterial(Transform tran)
		{
			foreach(Transform item in tran)
			{	
				Renderer render = item.GetComponent<Renderer>();
				if( render != null )
				{
					matList.Add(render.sharedMaterial);
				}
				FindMaterial(item);
			}
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		public void Reset()
		{
			for(int i =0; i < matList.Count; i++)
			{
				matList[i].renderQueue = RendererQueue;
			}
		}
}
