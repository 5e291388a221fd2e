/*
 * Start creates an empty GameObject at the origin and loads the sound models into m_lsound.
 * GameStart plays the panel sound and asks ScreenManager to switch to the "LoadingAssets" screen.
 */
using UnityEngine;
using System.Collections.Generic;
using ZendeLix;

public class StartGame : MonoBehaviour {

	private GameObject m_sObj;
	//滑动条
	public Vector2 scrollPosition;
	//是否测试声音
	bool m_bTestSound = false;
	//声音
	private List<ModelSound>  m_lsound=new List<ModelSound>();
	public string longString = "This is a long-ish string";
	//布局位置
	private float ia = 100;
	private float ib = 500;
	private float iw = 600;
	private float ih = 900;
	private float ihh = 70;
	// Use this for initialization


	public void Start()
	{
		m_sObj = new GameObject("xx");
		m_sObj.transform.localPosition = Vector3.zero;
		// This replaces the empty list from the field initializer with the list the data manager
		// returns.
		m_lsound = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModels<ModelSound>((int)DataType.SOUND);
	}

	public void GameStart()
	{
		Singleton<PlaySoundManager>.Instance.PlayPanelActiveSound ();
		ScreenManager.Instance.ChangeScreen(this, "LoadingAssets",null,null);
	}
}
