using UnityEngine;

public class SingleRenderQueue : MonoBehaviour {

	
	public int RenderQueueIndex = 3500;
	
	private int LastQueueIndex;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(renderer != null && LastQueueIndex != RenderQueueIndex)
		{
			LastQueueIndex = RenderQueueIndex;
			renderer.sharedMaterial.renderQueue = RenderQueueIndex;
		}
	}
	
}
