/*
 * Spawns the result effect as a child of this object. When both limit and score_Start are
 * assigned, it hands that effect's SumEffect the vertical gap between them and starts it.
 */
using UnityEngine;

public class UIGameEffect : MonoBehaviour {
	public GameObject limit;
	
	public GameObject score_Start;
	
	private GameObject effectTarget;
	
	private float distance;
	// Use this for initialization
	void Start () {
		//此处加载效果图片
		effectTarget = Resources.Load("Effect/efc_33_ui_jiesuan") as GameObject;
	}
	//初始化特效
	public void StartEffect () {		
		// effectTarget is loaded in Start, so a StartEffect call that comes earlier spawns
		// nothing.
		if (effectTarget != null) 
		{
			GameObject effect = Instantiate(effectTarget) as GameObject;
		    effect.transform.parent = transform;
			if(limit != null && score_Start != null)
			{
				SumEffect sumEffect = effect.GetComponent<SumEffect>();
				// A limit higher than score_Start gives a positive distance, and so a positive
				// lifetime in SumEffect.init.
				sumEffect.distance = limit.transform.position.y - score_Start.transform.position.y;
				sumEffect.init();
			}

		}
	}
	
	void OnGUI () {
		
	}
}
