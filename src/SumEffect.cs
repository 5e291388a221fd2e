/*
 * Moves a UI effect along a curve, then swaps it for a blast effect. Update raises the x speed by
 * a and adds it to posX. Move lowers y at the constant rate speed. Set distance and speed before
 * calling init, which schedules the blast and the destruction of this object.
 */
using UnityEngine;
using System.Collections;

public class SumEffect : MonoBehaviour {


	public float speed;                    //移动速度
	[HideInInspector] //隐藏变量
	public float distance;                 //移动距离
    public float SpeedX;
	public float a;                        //加速度
	private float lifeTime;                //生存时间
	private GameObject go;

	private Vector3 vesPosLog;             //记录值
	private  float speedLog;               //记录速度
	private float posX;                    
	private float timeLog;
	private GameObject blastEffect;
	public  float leftOff;



	// Use this for initialization
	void Start () {
		go = gameObject;
		blastEffect =  Resources.Load("Effect/efc_22_ui_pingxing2") as GameObject;
		vesPosLog = Vector3.zero;
	}

	//初始化值并启动协同
	public void init()
	{
		// For example, distance 600, speed 300 and leftOff 0.5 give 600 / 300 - 0.5 = 1.5 seconds.
		// A speed of 0 gives an infinite lifetime, so the blast never fires.
		lifeTime = distance / speed - leftOff;
		
		StartCoroutine(DistroyEffect());
	
	}

	// Update is called once per frame
	void Update () {
        SpeedX += a * Time.smoothDeltaTime;
        // The x step uses smoothDeltaTime scaled by 5, while Move's y step uses plain deltaTime.
        posX += SpeedX * Time.smoothDeltaTime * 5f;

		Move();
	}
	
		
	void Move () {
			// speedLog only falls, so local y equals minus the total distance travelled so far.
			speedLog -= Time.deltaTime * speed;
			vesPosLog.Set(posX, 0 + speedLog, 0);
			go.transform.localPosition = vesPosLog;
	}
	
	IEnumerator DistroyEffect()
	{
		yield return new WaitForSeconds(lifeTime);
		GameObject Effect = Instantiate(blastEffect) as GameObject;
		Effect.transform.position = go.transform.position;
		DestroyObject(go);

	}

}
