/*
 * Spawns background effects shortly after start and keeps two of them positioned each frame.
 * AddEffectCloud asks GameEffectMgr for effects by id under this transform, depending on whether
 * this object is the main camera or DownBg, and back places each one as it arrives. Effects 32 and
 * 30 are detached and stored on GameEffectMgr, where Update reads them: the comet drifts down-left
 * and wraps to the right, and xingkong is recentred on the camera once it strays vertically.
 */
using UnityEngine;

public class AddEffect : MonoBehaviour {
	
	void Start () {
		Invoke("AddEffectCloud",0.1f);
		GameHallScene.Instance.SetPlayerPrefs();
	}
	
	void AddEffectCloud(){
		if(gameObject.name == Camera.main.name){
			ZendeLix.Singleton<GameEffectMgr>.Instance.GetObjById(32,transform,back);
			ZendeLix.Singleton<GameEffectMgr>.Instance.GetObjById(31,transform,back);
			ZendeLix.Singleton<GameEffectMgr>.Instance.GetObjById(30,transform,back);
		}
		
		if(gameObject.name == "DownBg"){
			ZendeLix.Singleton<GameEffectMgr>.Instance.GetObjById(29,transform,back);
			ZendeLix.Singleton<GameEffectMgr>.Instance.GetObjById(35,transform,back);
		}
		
	}
	
	public GameObject back(GameObject obj,int resid,Transform tf){
		if(resid == 32){
			// Detaching first makes the position below a world position instead of one relative to
			// the parent, so the object sits at depth 500 wherever the camera is.
			obj.transform.parent = null;
			obj.transform.position = new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,500);
			ZendeLix.Singleton<GameEffectMgr>.Instance.xingkong = obj;
		}
		else if(resid == 30){
			obj.transform.parent = null;
			obj.transform.position = new Vector3(350,Camera.main.transform.position.y+200,500);
			ZendeLix.Singleton<GameEffectMgr>.Instance.comet = obj;
		}
		
		else if(tf.transform.name == "DownBg"){
			obj.transform.localPosition = new Vector3(0,0,-250);
		}
		else if(tf.transform.name == "TestLevel(Clone)"){
			obj.transform.localPosition = new Vector3(0,0,90);
		}
		
		return obj;
	}
	
	// Update is called once per frame
	void Update () {
		if(ZendeLix.Singleton<GameEffectMgr>.Instance.comet){
			ZendeLix.Singleton<GameEffectMgr>.Instance.comet.transform.Translate(-200*Time.deltaTime,-60*Time.deltaTime,0);
			if(ZendeLix.Singleton<GameEffectMgr>.Instance.comet.transform.position.x <= -550){
				int a = Random.Range(0,3);
				// a is 0, 1 or 2, since the int overload of Random.Range excludes its max. The
				// comet therefore restarts at x 6000, and 1800, 2000 or 2200 above the camera.
				ZendeLix.Singleton<GameEffectMgr>.Instance.comet.transform.localPosition = new Vector3(6000,Camera.main.transform.position.y+1800+a*200,500);
			}
		} 
		
		if(ZendeLix.Singleton<GameEffectMgr>.Instance.xingkong){
			if(ZendeLix.Singleton<GameEffectMgr>.Instance.xingkong.transform.position.y - Camera.main.transform.position.y > 700 
			   ||ZendeLix.Singleton<GameEffectMgr>.Instance.xingkong.transform.position.y - Camera.main.transform.position.y < -700 ){
				ZendeLix.Singleton<GameEffectMgr>.Instance.xingkong.transform.position = new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,500);
			}
		} 
		
		
	}
}
