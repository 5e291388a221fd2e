/*
 * Language picker: each button stores a language index and moves the keep marker to the other
 * button's position; OK applies the index, then closes the panel and its background.
 */
using UnityEngine;

public class LanguageControl : MonoBehaviour {

	public Transform keep;
	public UIPanel BG;
	public UIButton china_btn;
	public UIButton english_Btn;

	/// <summary>
	/// Cast to LanguageManager.Language on OK; 0 from the China button, 1 from English, and 0 if
	/// neither was pressed.
	/// </summary>
	private int language = 0;

	// Use this for initialization
	void Start () {
		EventDelegate.Add (china_btn.onClick, China_Btn);
		EventDelegate.Add (english_Btn.onClick, English_Btn);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnEnable()
	{
		BG.gameObject.SetActive (true);
		gameObject.SetActive (true);
	}
	private void China_Btn()
	{
		Debug.Log ("China");
		language = 0;
		keep.localPosition = english_Btn.transform.localPosition;
	}
	private void English_Btn()
	{
		Debug.Log ("Enalish");
		language = 1;
		keep.localPosition = china_btn.transform.localPosition;
	}
	public void Cliose_Btn_OnClick()
	{
		Debug.Log ("Close");
		BG.gameObject.SetActive (false);
		gameObject.SetActive (false);
	}
	public void Ok_Btn_Click()
	{
		LanguageManager.Instance.LanguageWord = (LanguageManager.Language)language;
		Cliose_Btn_OnClick ();
	}
}
