/*
 * Drives the game-hall screen: it shows the player's currency and strength, counts down to the
 * next strength refill every frame, slides a settings panel open and shut, and shows or hides
 * popup windows over a dark background. Start must run first, because it finds the strength labels
 * and seeds the countdown that Update then ticks. When the countdown reaches zero, Update reads
 * player info again. isOpenUp records which way the settings tween last moved.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZendeLix;

public partial class UIGameHallInterface : BaseUIInterface {
	public TweenPosition tweenPos;
	public UISprite settingBtnDir;
	public Transform Set_Btn;
	public UILabel diamondIcon;
	public UnityEngine.GameObject strengthIcon;

	public UIPanel LevelReadyWindow;
	public UIPanel RechargeWindow;
	public UIPanel BuyPhysicalStrengthWindow;
	public UIPanel BG_DarkWindow;
	public static UIGameHallInterface instance;

	[HideInInspector][SerializeField] public UISprite Sprite_Strength;
	[SerializeField][HideInInspector] public UILabel Label_StrengthTime;
	[HideInInspector][SerializeField] public UILabel Label_StrengthValue;

	public bool isOpenUp;
	TimeSpan ts;
	bool FULL;
	BetterList<UICamera> cameraList;

	void Start () {
		instance = this;
		cameraList = UICamera.list;
		// Relies on the icon's child order: child 1 is the strength sprite and child 0 is the time
		// label.
		Sprite_Strength = strengthIcon.transform.GetChild (1).GetComponent<UISprite>();
		Label_StrengthTime = strengthIcon.transform.GetChild (0).GetComponent<UILabel>();
		Label_StrengthValue = Sprite_Strength.GetComponentInChildren<UILabel>();

		UpdatePlayerCurrency ();
		UpdatePlayerStrengthTime ();
		UpdatePlayerStrengthValue ();

		// Keeps the tween from playing on load until the settings button is first clicked.
		tweenPos.enabled = false;
	}

	public void ClickSettingBtn () {
		Debug.Log("settingBtn");
		Singleton<PlaySoundManager>.Instance.PlaySound(gameObject, EPlaySoundTypes.BUTTON_CLICK);
		tweenPos.enabled = true;
		// Toggles the flag before choosing the direction, so each click reverses the previous
		// slide.
		isOpenUp = !isOpenUp;
		SetSettingStyle(isOpenUp);
	}

	public void ClickPowerBtn () {
		BG_DarkWindow.gameObject.SetActive(true);
		BuyPhysicalStrengthWindow.gameObject.SetActive(true);
	}

	public void ClickDiamondBtn () {
		BG_DarkWindow.gameObject.SetActive(true);
		RechargeWindow.gameObject.SetActive(true);
	}

	public void SetSettingStyle (bool open) {
		if (open) {
			Open ();
		}else {
			Close ();
		}
	}

	/// <summary>
	/// Unlike SetSettingStyle, this also updates isOpenUp, so the next click closes the panel.
	/// </summary>
	public void SetOpenStyle () {
		Open ();
		isOpenUp = true;
	}

	public void SetCloseStyle () {
		Close ();
		isOpenUp = false;
	}

	void Open () {
		settingBtnDir.spriteName = "zhujiemian_anniu_08";
		tweenPos.PlayForward();
	}

	void Close () {
		settingBtnDir.spriteName = "zhujiemian_anniu_07";
		tweenPos.PlayReverse();
	}

	// 更新玩家货币.
	public void UpdatePlayerCurrency() {
		int current = PlayerInfo.GetInstence().GetCurrency();
		diamondIcon.text = current.ToString ();
	}

	// 更新玩家体力剩余时间.
	public void UpdatePlayerStrengthTime() {
		IDictionary<string, object> dic = PlayerInfo.GetInstence().GetPowerAbout();
		ts = (TimeSpan)dic["remainingTime"];
		// Substring(3, 5) keeps only the mm:ss part, so 00:04:37 shows as 04:37.
		Label_StrengthTime.text = ts.ToString().Substring(3, 5);  //remainingTime
	}

	public void UpdatePlayerStrengthValue() { //体力上限 value
		IDictionary<string, object> dic = PlayerInfo.GetInstence().GetPowerAbout();
		// Once full, Update stops ticking and the time label shows a full message instead of the
		// countdown.
		FULL = (int)dic["strengthValue"] >= Strength.MAXStrengthValue;
		Label_StrengthTime.text = FULL ? "体力已满" : ((int)dic["strengthValue"]).ToString();

		Label_StrengthValue.text = ((int)dic["strengthValue"]).ToString();//体力个数
	}
	
	// 除了当前窗口以外, 隐藏所有窗口, 这个方法是提供给窗口的显示与隐藏.
	public void HideUselessWindow( UIPanel excluding ) {
		if( excluding != LevelReadyWindow ) {
			LevelReadyWindow.gameObject.SetActive( false );
		}
		if( excluding != RechargeWindow ) {
			RechargeWindow.gameObject.SetActive( false );
		}
		if( excluding != BuyPhysicalStrengthWindow ) {
			BuyPhysicalStrengthWindow.gameObject.SetActive( false );
		}
		if( excluding != BuyPropsWindow ) {
			BuyPropsWindow.gameObject.SetActive( false );
		}
		if( excluding != DiamondDeficiency ) {
			DiamondDeficiency.gameObject.SetActive( false );
		}
	}
	public void HideAllWindow() {
		// Passing null matches no panel, so all of them are hidden.
		HideUselessWindow( null );
		BG_DarkWindow.gameObject.SetActive(false);
	}

	void Update() {

		if (FULL) {
			return;
		}
		// For example, 65 s minus a 0.02 s frame leaves 64.98 s, which displays as 01:04.
		double second = ts.TotalSeconds;
		second -= Time.deltaTime;
		ts = TimeSpan.FromSeconds(second);
		// At zero, the stored values are reloaded rather than extrapolated, so the next countdown
		// comes from player info.
		if (ts.TotalSeconds <= 0) {
			Debug.Log ("zzzzzzzzzzzzzzzzzz");
			UpdatePlayerStrengthTime ();
			UpdatePlayerStrengthValue ();
		} else {
			Label_StrengthTime.text = TimeSpan.FromSeconds(second).ToString().Substring(3, 5);//remainingTime
		}
	}

	public void BackLastScene() {
		// Leaves the hall through the loading screen.
		ScreenManager.Instance.ChangeScreen( this, "STARTGAME", "LOADING", null );
	}
}
