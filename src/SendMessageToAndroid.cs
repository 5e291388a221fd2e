/*
 * Bridges sharing to the Android activity taken from UnityPlayer.currentActivity, calling its Java
 * methods "InviteFriends" and "WXShare" with the activity and either a URL or an image path.
 * Results come back as strings to CallBack, where an "InviteFriends" result grants an item reward
 * at most once per calendar day. Start publishes the component through the static instance.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using ZendeLix;
using System.Collections.Generic;
public class SendMessageToAndroid : MonoBehaviour {
	
	private UITexture image;  
	private string ImagePath { get { return Application.persistentDataPath + "/ShareImage.jpg"; } }
	private const string InviteFriend = "ShareFriends";
	
	public static SendMessageToAndroid instance;
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// use 'InviteFriends' key
	public void InviteFriends ()
	{
		ModelPlatform platformModel = Singleton<PlatformChannelMrg>.Instance.GetPlatform();
		string msg = platformModel.ShareURL;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("InviteFriends", jo,msg);
	}
	 public void WXShare ()  
     {  
		// The old file must go first: CaptureScreenshot writes later, and HaveImge polls each
		// frame until the file exists, so a stale file would end the wait at once.
		File.Delete(ImagePath);
		Application.CaptureScreenshot("ShareImage.jpg");
		StartCoroutine(HaveImge());
     }  
     IEnumerator HaveImge()  
     {  
         while (!File.Exists(ImagePath)) yield return new WaitForEndOfFrame();  
		
		 AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		 AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		 jo.Call("WXShare", jo,ImagePath);
     }
	 IEnumerator GetCapture()  
     {  
         // ReadPixels must run after the frame is rendered, hence the wait before reading the
         // screen.
         yield return new WaitForEndOfFrame();  
         int width = Screen.width;  
         int height = Screen.height;  
         Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);  
         tex.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);  
         byte[] imagebytes = tex.EncodeToPNG();  
		 tex.Compress(false);
         Debug.LogError(Application.dataPath);  
         string ImagePath = Application.persistentDataPath + "/filesscreencapture.png";  
         File.WriteAllBytes(ImagePath, imagebytes);  
        
         AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		 AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		 jo.Call("WXShare", jo,ImagePath);
     }
	public void CallBack(string callbackcode){
		Debug.LogError("eeeeeeeeeeeeeee"+callbackcode);
		
		if(callbackcode.Equals("WXShare"))
			Debug.LogError("222222222");
		else if(callbackcode.Equals("InviteFriends"))
		{
			Debug.LogError("222222222");
			IsGWPower();
		}
		else if(callbackcode=="fail"){
			Debug.LogError("xxxxxxx");
		}
		else
			GameHallSceneCtrl.Instance.LoadWx(Tips.WxSharing);
	}
	private void IsGWPower() {
		
			// An empty stored value means no earlier reward, so the first invite stamps the
			// current time and grants 8 of T_Hp8.
			if(PlayerPrefs.GetString(InviteFriend).Equals(string.Empty)) {
				PlayerPrefs.SetString(InviteFriend, System.DateTime.Now.ToString());
				
				Singleton<PlayerPropMgr>.Instance.AddPropItem((int)ShopItemType.T_Hp8, 8, PlayerPropMgr.EPropType.GAME);
			} else {
				System.TimeSpan ts = new System.TimeSpan();
				System.DateTime dt = System.DateTime.Parse(PlayerPrefs.GetString(InviteFriend));
				// The threshold is the midnight after the stored time, because ToShortDateString
				// drops the time of day. If the stamp was taken at 15:00, a call at 23:00 the same
				// day gives a negative span and no reward. A call at 00:00:05 the next day rewards
				// and restamps.
				ts = System.DateTime.Now - System.DateTime.Parse(dt.AddDays(1).ToShortDateString().ToString()) ;
				if(ts.TotalSeconds > 1) {
					Singleton<PlayerPropMgr>.Instance.AddPropItem((int)ShopItemType.T_Hp8, 8, PlayerPropMgr.EPropType.GAME);
					PlayerPrefs.SetString(InviteFriend, System.DateTime.Now.ToString());
				}
			}
			Destroy(GameObject.Find("Camera/InviteFriendsView(Clone)"));
		}
	public void CreatShare(){
		PlaySoundManager.Instance.PlayPanelActiveSound();
		GameHallSceneCtrl.Instance.IsShare();
	}
}
