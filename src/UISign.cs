/*
 * Drives the monthly sign-in panel. Start restores the last signed day from PlayerPrefs, redraws
 * the day grid and the money background strip, and sets the sign button to its done or available
 * look, depending on whether a key for today's date exists. OnClick sends the sign-in request.
 * OnNetWorkSuccess applies the server's day, return code and remaining period: it saves them to
 * PlayerPrefs, refreshes the grid and grants rewards through SignRewardsSend. SignMark is 1 while
 * the panel is enabled and 0 otherwise, and uiSign points to the last enabled instance.
 */
using UnityEngine;

using ZendeLix;

public class UISign : MonoBehaviour
{
	public UISprite[] uiSignSprite;
	public UISprite[] moneyBetweenBgSprite;

	private string[] bgIcon = new string[] {
		"qd_icon_02",
		"qd_icon_01"
	};
	private string[] firstSignIcon = new string[] {
		"qd_icon_03",
		"qd_icon_06"
	};
	private string[] twoSignIcon = new string[] {
		"qd_icon_04",
		"qd_icon_07"
	};
	private string[] threeSignIcon = new string[] {
		"qd_icon_05",
		"qd_icon_08"
	};
	
	private string[] moneyBetweenBgShow = new string[] {
			
		"qd_ditu_05",
		"qd_ditu_02"
	};

	private static UISign _uiSign;
	
	public static UISign uiSign {
		get {
			return _uiSign;
		}
	}

	public int _signButTime;
	private int nowSignDay;
	string isSigned; 
	public UILabel showClearDays;
	
	public UILabel signButtonLabel;

	public GameObject addSign;

	private bool isJoinNET;
	private static int signClearTotalDays = 30;

	public PlayerInfo package;

	public static bool isCanSign;

	public static int SignMark;

	public GameObject eff;

	void OnEnable() {
		_uiSign = this;

		SignMark = 1;
	}

	void OnDisable()
	{
		SignMark = 0;
	}
	
	void Start ()
	{

		package = PlayerInfo.GetInstence ();

			if (PlayerPrefs.HasKey ("signedNum")) {
					_signButTime = PlayerPrefs.GetInt ("signedNum");
			}
			
			SignButSprite(_signButTime);
			
			MoneyBetweenBgShowSign(_signButTime);

		// Today's key is the year followed by the two-digit month and the two-digit day, so each
		// calendar day gets its own PlayerPrefs entry. OnNetWorkSuccess writes a key in the same
		// format.
		string day = System.DateTime.Now.Year.ToString () + System.DateTime.Now.Month.ToString ("00") + System.DateTime.Now.Day.ToString ("00");
		Debug.Log (day);
		if (PlayerPrefs.HasKey (day)) {
			signButtonLabel.text = "已签到";
			gameObject.GetComponentInChildren<UISprite> ().spriteName = "anniu_ty_09";
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			
			addSign.SetActive (true);
			
		} else {
			signButtonLabel.text = "今日签到";
			gameObject.GetComponentInChildren<UISprite> ().spriteName = "zt_anniu_01";
			gameObject.GetComponent<BoxCollider> ().enabled = true;
			
			addSign.SetActive (false);
		}

		int allSignDays = 0;
		if (PlayerPrefs.HasKey ("signClearDays")) {
						allSignDays = PlayerPrefs.GetInt ("signClearDays");
				} else {
						PlayerPrefs.SetInt ("signClearDays", signClearTotalDays);
			allSignDays = PlayerPrefs.GetInt ("signClearDays");
				}
	
		// A stored count of 0 or below is reset to signClearTotalDays (30) before it is shown.
		if (PlayerPrefs.GetInt ("signClearDays") < 1) {
						PlayerPrefs.SetInt ("signClearDays", signClearTotalDays);
			allSignDays = signClearTotalDays;
				}
	
		showClearDays.text = allSignDays.ToString () + string.Empty;

		
	}
	public void LoadEff(int day){
		eff = GameHallSceneCtrl.Instance.LoadSilverEffUI ();
		// The effect is placed at the sign tag for index day, shifted 50 units along z.
		eff.transform.position = SignTagPos.instance.signTag [day].gameObject.transform.position + new Vector3 (0, 0, 50);
	}

	private void MoneyBetweenBgShow(){
		for(int i = 0; i < moneyBetweenBgSprite.Length; i++){
			moneyBetweenBgSprite[i].spriteName = moneyBetweenBgShow[0];
		}
	}

	private void MoneyBetweenBgShowSign(int day){
		MoneyBetweenBgShow ();

		// Days 0 and 1 leave every background on the first sprite.
		if(day <= 1){
			return;
		}

		if(day > 1&& day <= 31){
			// For day 4, i runs 2, 3 and 4, so the entries at indices 0, 1 and 2 switch to the
			// second sprite. At most Length minus 2 entries change, whatever the day.
			for(int i = 2; i < moneyBetweenBgSprite.Length; i++){
				if(i <= day)
					moneyBetweenBgSprite[i - 2].spriteName = moneyBetweenBgShow[1];
			}
		}else{
			Debug.Log ("Return day have a error !");
		}
	}

	private void SignButSpriteInitialization(){
		for(int jj = 0; jj < uiSignSprite.Length; jj++){
			
			// Indices 5, 20 and 28 are the special reward cells that checkSignSprite also handles.
			// Every other index gets the plain background, and each of those iterations also
			// resets the button label, the button sprite and addSign.
			if(jj == 5){
				
				uiSignSprite[jj].spriteName = firstSignIcon[0];
				
			}else if(jj == 20){
				uiSignSprite[jj].spriteName = twoSignIcon[0];
				
			}else if(jj == 28){
				uiSignSprite[jj].spriteName = threeSignIcon[0];
			}else{
				uiSignSprite[jj].spriteName = bgIcon[0];

				signButtonLabel.text = "今日签到";
				gameObject.GetComponentInChildren<UISprite>().spriteName = "zt_anniu_01";
				addSign.SetActive(false);
			}
		}
	}

	
	public void OnClick ()
	{	
		// The request carries the current user ID. No success callback is passed here; only
		// OnNetWorkFailure is given, for the failure path.
		TalviNia.PlayerRequest req =
						ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.CreateClientMessage (
								NetMsgDefine.REQUEST_SIGNIN_MSG, ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.UserID);

		Debug.Log ("UserId is : " + ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.UserID);

		//添加消息的类型
		req.cmdid = NetMsgDefine.REQUEST_SIGNIN_MSG;
		
		//上传活动消息！
		ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.SendMessage (
						req,
		                null,
						new NorberoHTTPMsgManager.FailedCallback(OnNetWorkFailure),
						true);
	}
	
	void SignAinmationStop(){
		SignAnimation.instance.CloseSignLogoAnimation ();
	}
	//网络连接失败
	private void OnNetWorkFailure()
	{
        GameHallSceneCtrl.Instance.LoadIsJoinNet(2520);
		isJoinNET = false;
	}
	public void OnNetWorkSuccess (int serverDay, int returnCode, int periodday)
	{
		Debug.Log ("returnCode:" + returnCode);
		
		// A return code of -1 redraws the grid for serverDay and shows the repeat-sign UI, then
		// falls through to the same checks as any other code.
		if (returnCode == -1 && GameHallSceneCtrl.Instance != null) {
			
			SignButSprite(serverDay);
			
			MoneyBetweenBgShowSign (serverDay);
			
			GameHallSceneCtrl.Instance.LoadRepeatSign();
		}
		
		if(serverDay > 31)
		{
			return;
		}
		if (serverDay != -1) {

			if (returnCode != -1 && GameHallSceneCtrl.Instance != null) {
							GameHallSceneCtrl.Instance.LoadSignSuccessUI ();
			}
			
			_signButTime = serverDay;

			// The saved key is the day number as text, for example "7" for day 7.
			PlayerPrefs.SetInt (_signButTime.ToString (), _signButTime);

			signButtonLabel.text = "已签到";
			gameObject.GetComponentInChildren<UISprite> ().spriteName = "anniu_ty_09";
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			
			addSign.SetActive (true);
			
			string strSignTime = System.DateTime.Now.Year.ToString () + System.DateTime.Now.Month.ToString ("00") + System.DateTime.Now.Day.ToString ("00");
			
			PlayerPrefs.SetString (strSignTime, strSignTime);
			
			SignClearTotalDays (periodday);
			SignButSprite (_signButTime);
			
			//备份
			PlayerPrefs.SetInt ("signedNum", _signButTime);
			
			// A periodday of -1 leaves the stored count as it is. SignClearTotalDays above has
			// already skipped any negative value.
			if (periodday != -1) {
							PlayerPrefs.SetInt ("signClearDays", periodday);
			}
			SignAinmationStop();
			
			// Only a code other than -1 plays the effect and grants rewards, so the -1 path only
			// updates display and storage.
			if (returnCode != -1) {

						LoadEff(_signButTime);				

						MoneyBetweenBgShowSign (serverDay);

				SignRewardsSend.GetInstance ().RewardsSend (serverDay);
			}

		}
	}
	
	void SignClearTotalDays (int serverClearDay)
	{
				if (serverClearDay >= 0) {
						showClearDays.text = serverClearDay.ToString () + string.Empty;
						PlayerPrefs.SetInt ("signClearDays", serverClearDay);
				}
	}

	private void SignButSprite(int day){
		// Negative days leave the grid unchanged, and 0 resets it. Otherwise, for day 7, cells 0
		// to 6 show the signed background and the rest show the unsigned one, and then the special
		// cells are redrawn.
		if(day < 0){
			return;
		}else if(day == 0){
			SignButSpriteInitialization ();
			return;
		}else{
			for(int jj = 0; jj < uiSignSprite.Length; jj++){
				if(jj < day){
					uiSignSprite[jj].spriteName = bgIcon[1];
				}else{
					uiSignSprite[jj].spriteName = bgIcon[0];
				}
			}

			checkSignSprite(day);
		}
	}

	//特殊奖励格子的显示
	private void checkSignSprite(int num){
		// This needs at least 29 sprites. Each special cell first gets its unsigned icon and
		// switches to the signed one once num passes it; for example, num 21 marks cells 5 and 20
		// but not cell 28.
		uiSignSprite[5].spriteName = firstSignIcon[0];
		uiSignSprite[20].spriteName = twoSignIcon[0];
		uiSignSprite[28].spriteName = threeSignIcon[0];
		if(num >= 6){
			uiSignSprite[5].spriteName = firstSignIcon[1];
		}
		if(num >= 21){
			uiSignSprite[20].spriteName = twoSignIcon[1];
		}
		if(num >= 29){
			uiSignSprite[28].spriteName = threeSignIcon[1];
		}
	}
}
