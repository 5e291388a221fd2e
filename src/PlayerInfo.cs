/*
 * Keeps the player's progress, rewards and resources in one lazily created singleton and stores
 * them in PlayerPrefs as JSON strings. The save record `info` is loaded on first access, or
 * created with level 1 opening and every other level closed. Level lookups, win handling, map
 * movement and item saving all read and change its levelplayinfos array and MoveToNextStatus
 * field, then write the whole record back through SavePlayerJason. A win runs OnFinishOneLevel,
 * which works out rewards, keeps the best score and stars, and sets MoveToNextStatus;
 * DoMoveToNextLevel later reads that status in CalcPassLevelLogic to open the next level and
 * animate the map. Power, currency and strength sit under their own PlayerPrefs keys, and power
 * and strength regain one point per full ten minutes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PlayerInfo
{
	public delegate void GetUserAndFriendInfo();
	public delegate void GetUserHeadImg();
	public delegate void GetFrienHeadImg(FaceBookUserInfo friend);
	
	/// <summary>
	/// These events fire only through the Do... methods below, and each of those checks for
	/// subscribers first, so raising one with no listeners does nothing.
	/// </summary>
	public event GetUserAndFriendInfo OnGetUserAndFriendInfo;
	public event GetUserHeadImg OnGetUserHeadImg;
	public event GetFrienHeadImg OnGetFriendHeadImg;
	
	/// <summary>
	/// The save record shared by almost every method. It stays null until LoadPlayerJason finds a
	/// stored string, and InitPlayerInfo does not return until it is non-null.
	/// </summary>
	public PlayerSaveInfo info;
	
	public FaceBookUserInfo FacebookSelfinfo;
	public List<FaceBookUserInfo> l_FacebookFriendinfo;
	
	/// <summary>
	/// PlayerPrefs keys for three records that are stored apart from the main save string and read
	/// and written only by the power, currency and strength methods.
	/// </summary>
	private const string POWER = "power";
	private const string CURRENCY = "currency";
	private const string STRENGTH = "strength";
	
	/// <summary>
	/// The map effect instance. SetLevelUIEffect reuses it, and LevelUIEffectFadeOut clears it so
	/// the next call creates a new one.
	/// </summary>
	GameObject LastPlayedLevelEffect;
	private static PlayerInfo _pinfo = null;

	// base information.
	public int starNum;
	private const int MaxLevelCount = 130;
	/// <summary>
	/// Reward outputs written by OnFinishOneLevel and StrengthWinUI for the win UI to read after a
	/// level ends.
	/// </summary>
	public int rewardsSilverMoneyNum;
	public bool strengthSend;
	public int strengthNum;
	public int rewardsPropsNum;
	public string propsSpriteName;
	public bool tested;
	/// <summary>
	/// Level id taken from MainGameManager when a level finishes. If MainGameManager is absent, the
	/// previous value is kept; at its start value of 0, reward calculation is skipped.
	/// </summary>
	private int currentLevel;
	// win ui.
	public int winUIRewardSilverEff = 0;
	public bool winUIRewardStrength1 = false;
	public bool winUIRewardStrength2 = false;
	public bool winUIRewardStrength3 = false;
	// items info.
	public Dictionary<int, int> playerItemsDic;

	/// <summary>
	/// A private constructor, so instances come only from GetInstence.
	/// </summary>
	private PlayerInfo()
	{
		
	}
	
	/// <summary>
	/// The first call creates the instance and runs InitPlayerInfo. That call therefore bears the
	/// PlayerPrefs read, and on a fresh install the creation and saving of a default record.
	/// </summary>
	public static PlayerInfo GetInstence()
	{
		if(_pinfo == null)
		{
			_pinfo = new PlayerInfo();
			_pinfo.InitPlayerInfo();
		}
		return _pinfo;
	}
	
	public void DoGetUserAndFriendInfo()
	{
		if(OnGetUserAndFriendInfo != null)
		{
			OnGetUserAndFriendInfo();
		}
	}
	
	public void DoGetUserImg()
	{
		if(OnGetUserHeadImg != null)
		{
			Debug.Log("load user img call back");
			OnGetUserHeadImg();
		}
	}
	
	public void DoGetFriendHeadImg(FaceBookUserInfo friend)
	{
		if(OnGetFriendHeadImg != null)
		{
			OnGetFriendHeadImg(friend);
		}
	}
	
	/// <summary>
	/// Linear search by ID that returns the first match, or null when none matches.
	/// l_FacebookFriendinfo must already be assigned, because a foreach over a null list throws.
	/// </summary>
	public FaceBookUserInfo FindFriendByID(string id)
	{
		foreach(FaceBookUserInfo temp in l_FacebookFriendinfo)
		{
			if(temp.ID.Equals(id))
			{
				return temp;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Uses Unity's reachability flag. It reports only whether a network route exists, not whether
	/// any server answers.
	/// </summary>
	public bool HaveInternet
	{
		get
		{
			return Application.internetReachability != NetworkReachability.NotReachable;
		}
	}

	/// <summary>
	/// Copies status, score and stars onto the stored record for levelID, which GetPlayerLevelInfo
	/// creates if needed. Nothing is saved until SavePlayerJason runs.
	/// </summary>
	public void SetLevelInfo(int levelID,PlayerPlayLevelInfo playerlevelinfo)
	{
		PlayerPlayLevelInfo temp = GetPlayerLevelInfo(levelID);
		temp.LevelID = levelID;
		temp.PlayLevelStatus = playerlevelinfo.PlayLevelStatus;
		temp.Score = playerlevelinfo.Score;
		temp.StarNumbers = playerlevelinfo.StarNumbers;
	}

	public void SetLevelStatus(int levelID,eLevelStatus status)
	{
		PlayerPlayLevelInfo temp = GetPlayerLevelInfo(levelID);
		temp.PlayLevelStatus = (int)status;
	}
	
	public void SetLevelScore(int levelID,int levelScore)
	{
		PlayerPlayLevelInfo temp = GetPlayerLevelInfo(levelID);
		temp.Score = levelScore;
	}
	
	/// <summary>
	/// Returns the live stored record, so callers change the save by writing its fields. An unknown
	/// id gets a closed, zero-score record appended by growing the array by one. For example,
	/// asking for 131 when 130 entries exist makes the array 131 long with the new record at index
	/// 130.
	/// </summary>
	public PlayerPlayLevelInfo GetPlayerLevelInfo(int levelID)
	{
		foreach(PlayerPlayLevelInfo temp in info.levelplayinfos)
		{
			if(temp.LevelID == levelID)
			{
				return temp;
			}
		}
		
		PlayerPlayLevelInfo playLevelInfo = new PlayerPlayLevelInfo();
		playLevelInfo.LevelID = levelID;
		playLevelInfo.PlayLevelStatus = (int)eLevelStatus.closed;
		playLevelInfo.Score = 0;
		playLevelInfo.StarNumbers = 0;
		
		Debug.LogWarning("have no level playinfo, so create one " + levelID);
		
		PlayerPlayLevelInfo[] levels = new PlayerPlayLevelInfo[info.levelplayinfos.Length + 1];
		for(int i = 0;i < info.levelplayinfos.Length;i++)
		{
			levels[i] = info.levelplayinfos[i];
		}
		
		levels[info.levelplayinfos.Length] = playLevelInfo;
		
		info.levelplayinfos = levels;
		return playLevelInfo;
	}
	
	/// <summary>
	/// The record for info.CurentLevel. A CurentLevel of 0, which LoadPlayerJason can set, would
	/// create and append a record with LevelID 0.
	/// </summary>
	public PlayerPlayLevelInfo CurLevelInfo
	{
		get
		{
			return GetPlayerLevelInfo(info.CurentLevel);
		}
	}
	
	/// <summary>
	/// Returns the LevelID of the last cleared entry in array order, not the largest cleared id,
	/// and 0 when no entry is cleared.
	/// </summary>
	public int LastClearedLevelID
	{
		get
		{
			PlayerPlayLevelInfo levelinfo = null;
			foreach (PlayerPlayLevelInfo temp in info.levelplayinfos) {
				if(temp.PlayLevelStatus == (int)eLevelStatus.cleared)
				{
					levelinfo = temp;
				}
			}
			
			if(levelinfo == null)
			{
				return 0;
			}
			
			return levelinfo.LevelID;
		}
	}
	
	/// <summary>
	/// Prefers the first entry that is opening or opening_unlocking. If there is none, it falls
	/// back to the last cleared entry in array order, and to null if nothing is cleared either.
	/// </summary>
	public PlayerPlayLevelInfo OpenedLevelInfo
	{
		get
		{
			foreach (PlayerPlayLevelInfo temp in info.levelplayinfos) {
				if(temp.PlayLevelStatus == (int)eLevelStatus.opening || temp.PlayLevelStatus == (int)eLevelStatus.opening_unlocking)
				{
					return temp;
				}
			}
			
			Debug.LogWarning("Can not find the opening leves, return last cleard");
			
			PlayerPlayLevelInfo levelinfo = null;
			foreach (PlayerPlayLevelInfo temp in info.levelplayinfos) {
				if(temp.PlayLevelStatus == (int)eLevelStatus.cleared)
				{
					levelinfo = temp;
				}
			}
			
			return levelinfo;
		}
	}

	/// <summary>
	/// 维持的是当前地图Level的ID，用于存储地图上玩家存储点
	/// </summary>
	/// <param name="levelid">Levelid.</param>
	public void SetCurLevel(int levelid)
	{
		// Clamps to the range 1..MaxLevelCount; for example, 0 becomes 1 and 131 becomes 130.
		if(levelid < 1)
		{
			levelid = 1;
		}else if(levelid > MaxLevelCount)
		{
			levelid = MaxLevelCount;
		}else
		{
		}

		info.CurentLevel = levelid;
	}

	/// <summary>
	/// Achieves the levels the star.本游戏的总星数；
	/// </summary>
	/// <returns>The levels star.</returns>
	public int GetCurStar()
	{
		// Sums StarNumbers over the first lastid array entries, which relies on entry i holding
		// level i+1 as CreateNewPlayerJason lays them out. With level 3 as the last cleared, it
		// adds entries 0, 1 and 2.
		int lastid = LastClearedLevelID;
		int star = 0;
		for(int i = 0;i < lastid;i++)
		{
			star += info.levelplayinfos[i].StarNumbers;
		}
		
		return star;
	}

	/****** A True Level ID *******************/
	public int GetFactLevelID(int maplevelid)
	{
		// Looks up the MapLevelMap model row for the map level id and returns its MapLevelId.
		ModelMapLevelMap levelmap = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelMapLevelMap>((int)EModelID.MapLevelMap, maplevelid);
		
		return levelmap.MapLevelId;
	}

	/// <summary>
	/// If no save string exists, this writes a default save and calls itself again to load it. The
	/// second pass then reaches InitPlayerItems with info set.
	/// </summary>
	public void InitPlayerInfo()
	{
		LoadPlayerJason();
		
		if(info == null)
		{
			Debug.Log("no player save info");
			CreateNewPlayerJason();
			InitPlayerInfo();
		}
		else
		{
			InitPlayerItems();
		}
	}

	string playerSaveDataPrefs = "playerData";

	/// <summary>
	/// The local `info` hides the field, so this only writes the default JSON to PlayerPrefs and
	/// InitPlayerInfo reloads it from there. The array from MaxLevelCount is replaced at the next
	/// allocation, so the level count follows MainPaperController.IMaxLevelCount.
	/// </summary>
	public void CreateNewPlayerJason()
	{
		PlayerSaveInfo info = new PlayerSaveInfo();
		
		info.CurentLevel = 1;
		info.MoveToNextStatus = (int)MoveLevelStatus.none;
		
		info.levelplayinfos = new PlayerPlayLevelInfo[MaxLevelCount];
		
		info.MoveToNextStatus = (int)MoveLevelStatus.none;
		info.levelplayinfos = new PlayerPlayLevelInfo[MainPaperController.IMaxLevelCount];
		
		for(int i = 0;i < info.levelplayinfos.Length;i++)
		{
			info.levelplayinfos[i] = new PlayerPlayLevelInfo();
			PlayerPlayLevelInfo temp = info.levelplayinfos[i];
			
			// Level ids are 1-based while the array is 0-based, so entry i holds level i+1. Only
			// level 1 starts as opening.
			temp.LevelID = i +1;
			if(temp.LevelID == 1)
			{
				temp.PlayLevelStatus = (int)eLevelStatus.opening;
			}else
			{
				temp.PlayLevelStatus = (int)eLevelStatus.closed;
			}
			temp.Score = 0;
			temp.StarNumbers = 0;
		}
		
		PlayerPrefs.SetString(playerSaveDataPrefs, info.SaveJson());

        // init touch position
        SetTouchPos(new Vector3(0F, 0F, 0F), 540F, 0F);
    }
	
	/// <summary>
	/// Overwrites the single PlayerPrefs string with the whole serialized record; changes made to
	/// `info` stay in memory until this runs.
	/// </summary>
	public void SavePlayerJason()
	{
		PlayerPrefs.SetString(playerSaveDataPrefs, info.SaveJson());
	}
	
	/// <summary>
	/// An empty stored string leaves `info` as it was, which is null on a first run. An
	/// out-of-range CurentLevel is reset to 0. If parsing throws, the error is only logged and
	/// `info` keeps the partly filled object made just before.
	/// </summary>
	public void LoadPlayerJason()
	{
		string playerInfoStr = PlayerPrefs.GetString(playerSaveDataPrefs);
		
		if(String.IsNullOrEmpty(playerInfoStr) == true)
		{
			Debug.LogWarning("the player info is null");
		}
		else
		{
			try
			{
				info = new PlayerSaveInfo();
				info.LoadJson(playerInfoStr);
				if(info.CurentLevel<0 || info.CurentLevel>info.levelplayinfos.Length)
				{
					Debug.Log("laset level record not cureect fix to zero");
					info.CurentLevel = 0;
				}
			}
			catch(Exception exc)
			{
				Debug.LogWarning("Raad player infos err : " + exc.Message);
			}
		}
	}

    /// <summary>
    /// Stores x, y, scale and uvy as JSON; the z of pos is dropped.
    /// </summary>
    public void SetTouchPos(Vector3 pos, float Scale, float uvy)
    {
        PlayerTouchInfo touchInfo = new PlayerTouchInfo();
        touchInfo.posx = pos.x;
        touchInfo.posy = pos.y;
        touchInfo.Scale = Scale;
        touchInfo.uvy = uvy;
        PlayerPrefs.SetString(playerTouchDataPrefs, touchInfo.SaveJson());
    }

    string playerTouchDataPrefs = "playerTouchPos";

    /// <summary>
    /// Packs the stored touch state as (posx, posy, Scale, uvy) in x, y, z and w.
    /// </summary>
    public Vector4 GetTouPos()
    {
        PlayerTouchInfo touchInfo = new PlayerTouchInfo();
        touchInfo.LoadJson(PlayerPrefs.GetString(playerTouchDataPrefs));
        return new Vector4(touchInfo.posx, touchInfo.posy, touchInfo.Scale, touchInfo.uvy);
    }

    /// <summary>
    /// When false, the move callback in CalcPassLevelLogic skips opening the detail panel and its
    /// sound.
    /// </summary>
    public bool OpenNextLevelUI = true;

    /// <summary>
    /// Acts only when the status is uncomplete1_to_nextlevel. It switches the status to
    /// wait_specialevel_complete_to_complete, deletes the "requestFriends" key, finds the entry
    /// just before the first closed one and passes it to CalcPassLevelLogic, whose branch for the
    /// new status is empty.
    /// </summary>
    public void FinishCurSpecialLevel()
    {
        if (info.MoveToNextStatus == (int)MoveLevelStatus.uncomplete1_to_nextlevel)
        {
            info.MoveToNextStatus = (int)MoveLevelStatus.wait_specialevel_complete_to_complete;
            PlayerPrefs.DeleteKey("requestFriends");

            PlayerPlayLevelInfo palyInfo = null;
            for (int i = 0; i < info.levelplayinfos.Length; i++)
            {
                // Entry i-1 is the last entry before the first closed level. If no entry is
                // closed, palyInfo stays null.
                if (info.levelplayinfos[i].PlayLevelStatus == (int)eLevelStatus.closed)
                {
                    palyInfo = info.levelplayinfos[i - 1];
                    break;
                }
            }

            CalcPassLevelLogic(palyInfo);
        }
        else
        {
            Debug.LogError("move status is wrong, needn't to unlock");
        }
    }

    /// <summary>
    /// Creates the effect on the first call and only moves it on later calls, so at most one
    /// instance is tracked.
    /// </summary>
    void SetLevelUIEffect(Vector3 pos)
    {
        if (LastPlayedLevelEffect == null)
        {
            LastPlayedLevelEffect = ZendeLix.Singleton<UIEffectManger>.Instance.SetEffectAnchor(pos, "Effect/efc_12_ui_mubiaoguan").gameObject;
        }
        else
        {
            LastPlayedLevelEffect.transform.position = pos;
        }
    }

    /// <summary>
    /// Scales the effect to zero over one second and destroys it at 0.9 seconds. The field is
    /// cleared at once, so a new SetLevelUIEffect call never moves the dying object.
    /// </summary>
    void LevelUIEffectFadeOut()
    {
        if (LastPlayedLevelEffect != null)
        {
            TweenScale tween = LastPlayedLevelEffect.GetComponent<TweenScale>();
            if (tween == null)
            {
                tween = LastPlayedLevelEffect.AddComponent<TweenScale>();
            }
            tween.duration = 1;
            tween.delay = 0;
            tween.from = LastPlayedLevelEffect.transform.localScale;
            tween.to = Vector3.zero;
            tween.method = UITweener.Method.Linear;
            tween.ResetToBeginning();
            tween.PlayForward();
            UnityEngine.Object.Destroy(LastPlayedLevelEffect, 0.9f);
            LastPlayedLevelEffect = null;
        }
    }

    void ShowCurLevelDetialPanel()
    {
        PlayerPlayLevelInfo newedLevel = PlayerInfo.GetInstence().OpenedLevelInfo;

        // Level UI items are indexed from 0, so level N is at index N-1.
        MainPaperController.instance.GetOneLevelUI(newedLevel.LevelID - 1).ShowLevelDetialPanel(1f);
    }


    void showCurSpecialLevelUnlockPanel()
    {

    }

    /// <summary>
    /// Only complete1_to_nextlevel and none do work here. For a cleared level 5, it places the head
    /// at 5, makes level 6 current and opening (or opening_unlocking when it has an UnLockStar
    /// cost), refreshes UI indices 4 and then 5, and moves the head while a TopCover overlay is up.
    /// </summary>
    void CalcPassLevelLogic(PlayerPlayLevelInfo newedlevel)
    {
        if (info.MoveToNextStatus == (int)MoveLevelStatus.complete1_to_nextlevel)
        {
            MainPaperController.instance.GetOneLevelDetial(newedlevel.LevelID);

            MainPaperController.instance.SetPapertouch(false);
            
            MainPaperController.instance.SetPlayerPos(newedlevel.LevelID, false);
            MainPaperController.instance.SetCanTouchDelay(2.5F);
            // The current map level becomes the one after the cleared level, clamped by
            // SetCurLevel.
            SetCurLevel(newedlevel.LevelID + 1);
            var star = GameHallSceneCtrl.Instance.GetStarObj().GetComponent<GetStar>();
            /* set star count      refresh star ui */
            star.UpdatePlayerStarValue();

            // The status is reset before the asynchronous head move, so a second call during the
            // animation takes the none branch instead of opening a level again.
            info.MoveToNextStatus = (int)MoveLevelStatus.none;
            // new unlocked level id !!!!!!!!!!
            var curNewLevel = MainPaperController.instance.GetOneLevelDetial(newedlevel.LevelID + 1);
            PlayerPlayLevelInfo newplayerinfo = PlayerInfo.GetInstence().GetPlayerLevelInfo(newedlevel.LevelID + 1);
            newplayerinfo.PlayLevelStatus = curNewLevel.UnLockStar > 0 ? (int)eLevelStatus.opening_unlocking : (int)eLevelStatus.opening;

            MainPaperController.instance.SetPapertouch(false);
            // LevelID - 2 is the 0-based UI index of the cleared level; for a new level 6 that is
            // index 4, which shows level 5.
            MainPaperController.instance.RfreshOneLevelUI(curNewLevel.LevelID - 2);
            /***** CREATE TopCover *****/
            GameObject TopCoverObj = ZendeLix.Singleton<CreateObj>.Instance.CreateObjByString(null, "Prefabs/GameHall/TopCover");
            MainPaperController.instance.MovePlayerHead(curNewLevel.mPlayerMovepos, () =>
            {
                MainPaperController.instance.RfreshOneLevelUI(curNewLevel.LevelID - 1);
                if (GuideCompassBtn.Instance.flag == true)
                {
                    UnityEngine.Object.DestroyImmediate(TopCoverObj);
                    return;
                }

                if (OpenNextLevelUI == true)
                {
                    MainPaperController.instance.SetCanTouchDelay(1.5F);
                    ShowCurLevelDetialPanel();
                    ZendeLix.Singleton<PlaySoundManager>.Instance.PlaySound((int)ESoundType.VerticalSwipe, 8);
                }
                UnityEngine.Object.DestroyObject(TopCoverObj, 1);
            });

            // This save runs before the move callback fires, so the stored state already holds the
            // opened next level even if the animation is cut short.
            SavePlayerJason();
        }
        else if (info.MoveToNextStatus == (int)MoveLevelStatus.wait_specialevel_complete_to_nextlevel)
        {

        }
        else if (info.MoveToNextStatus == (int)MoveLevelStatus.uncomplete1_to_nextlevel)
        {
        }
        else if (info.MoveToNextStatus == (int)MoveLevelStatus.wait_specialevel_complete_to_complete)
        {
        }
        else if (info.MoveToNextStatus == (int)MoveLevelStatus.none)
        {
            MainPaperController.instance.GetOneLevelDetial(newedlevel.LevelID);
        }
    }

    /// <summary>
    /// Centers the drag on the current level, then takes the entry just before the first closed
    /// one. If no entry is closed, it falls back to the last cleared level. It places the head
    /// there and lets CalcPassLevelLogic act on the stored status.
    /// </summary>
    public void DoMoveToNextLevel()
    {
        // this will make the centered uilevel to be the proper ui
        MainPaperController.instance.uiDrag.SetTarget(MainPaperController.instance.GetCurLevelDetial().LevelID);

        PlayerPlayLevelInfo palyInfo = null;
        for (int i = 0; i < info.levelplayinfos.Length; i++)
        {
            
            if (info.levelplayinfos[i].PlayLevelStatus == (int)eLevelStatus.closed)
            {
                palyInfo = info.levelplayinfos[i - 1];
                break;
            }
        }

        if (palyInfo == null)
        {
            palyInfo = GetPlayerLevelInfo(LastClearedLevelID);
            Debug.Log("########################last level complet");
        }
        else
        {
        }
        MainPaperController.instance.SetStartPlayerHead(palyInfo);
        CalcPassLevelLogic(palyInfo);
    }

    /// <summary>
    /// be called when finish the spevial level
    /// </summary>
    /// 
    public void UnLockCurLevel()
    {
        // Sets the status that makes the next DoMoveToNextLevel run the opening branch of
        // CalcPassLevelLogic.
        info.MoveToNextStatus = (int)MoveLevelStatus.complete1_to_nextlevel;
    }

    // be called when finish current level
    void MoveToNextLevel()
    {
        // A level with a special condition gets the wait status, which CalcPassLevelLogic leaves
        // alone; any other level, and any call while MainPaperController is absent, gets
        // complete1_to_nextlevel.
        if (MainPaperController.instance != null && MainPaperController.instance.GetCurLevelDetial().mIsSpecialContition) // 游戏场景里没有地图；星星锁不是特殊关（下一关开启时按 UnLockStar 处理）
        {
            Debug.Log("level" + MainPaperController.instance.GetCurLevelDetial().LevelID + "have special");
            info.MoveToNextStatus = (int)MoveLevelStatus.wait_specialevel_complete_to_nextlevel;
        }
        else
        {
            info.MoveToNextStatus = (int)MoveLevelStatus.complete1_to_nextlevel;
        }
    }

    /// <summary>
    /// finishes the cur level.
    /// </summary>
    /// <param name="starNumber">Star number.</param>
    /// <param name="score">Score.</param>
    public void FinishCurLevel(int starNumber, int score)
    {
        PlayerPlayLevelInfo temp = CurLevelInfo;
		if(score > temp.Score){ temp.Score = score; }
		if(starNumber > temp.StarNumbers){ temp.StarNumbers = starNumber; }
		temp.PlayLevelStatus = (int)eLevelStatus.cleared;
    }

	/// <summary>
	/// Raises the finish one level event.
	/// </summary>
	/// <param name='finish'>
	/// Finish.
	/// </param>
	/// <param name='starNumberValue'>
	/// Starnumber.
	/// </param>
	/// <param name='score'>
	/// Score.
	/// </param>
	public void OnFinishOneLevel(bool finish,int starNumberValue,int score)
	{
        // Temporary props are cleared on both win and defeat.
        ZendeLix.Singleton<PlayerPropMgr>.Instance.ClearTempProp();

        if (finish)
        {
			if(GameRoleCtrl.Instance != null)
			{
				//reward silverMoney.
				GameRoleCtrl.Instance.Play(RoleManager.AniType.shengli);
			}
				
			// base information.
			eLevelStatus mLevelStatus = (eLevelStatus)CurLevelInfo.PlayLevelStatus;
			if(MainGameManager.instance != null)
			{
				currentLevel = MainGameManager.instance.curLevelinfo.mLevelID;
			}
			PlayerInfo pInfo = PlayerInfo.GetInstence();
			PlayerPlayLevelInfo playLevelInfo = pInfo.GetPlayerLevelInfo(currentLevel);
			// starNum is the best star count stored before this win is recorded, so rewards depend
			// on the earlier best compared with GameBgUI.starLevel.
			starNum = playLevelInfo.StarNumbers;
			// read xml.
			ModelWinRewards winRewardsModel = ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelWinRewards>((int)EModelID.MapLevels, currentLevel);
			// win ui.
			winUIRewardSilverEff = GameBgUI.starLevel; // recover eff.
			// A currentLevel of 0 skips rewards, leaving rewardsSilverMoneyNum and the strength
			// fields as they were.
			if(currentLevel != 0)
			{
				// ready for data.
				int silverMoney = winRewardsModel.SilverMoney;
				// Each tier appears to add a multiple of the row's SilverMoney. With SilverMoney
				// 10: a stored 3 gives 10+20+30=60 and no strength; a stored 1 with starLevel 3
				// gives 10+40+60=110 and strength 4; a stored 0 with starLevel 2 gives 20+40=60
				// and strength 3.
				if(starNum == 3)
				{
					rewardsSilverMoneyNum = silverMoney + silverMoney * 2 + silverMoney * 3;
					StrengthWinUI(false,0);
				}else if(starNum == 2)
				{
					if(GameBgUI.starLevel == 3)
					{
						rewardsSilverMoneyNum = silverMoney + silverMoney * 2 + silverMoney * 3 * 2;
						StrengthWinUI(true,2);
						winUIRewardStrength3 = true;
					}else if(GameBgUI.starLevel == 2)
					{
						rewardsSilverMoneyNum = silverMoney + silverMoney * 2;
						StrengthWinUI(false,0);
					}else
					{
						rewardsSilverMoneyNum = silverMoney;
					}
				}else if(starNum == 1)
				{
					if(GameBgUI.starLevel == 3)
					{
						rewardsSilverMoneyNum = silverMoney + silverMoney * 2 * 2 + silverMoney * 3 * 2;
						StrengthWinUI(true,4);
						winUIRewardStrength2 = true;
						winUIRewardStrength3 = true;
					}else if(GameBgUI.starLevel == 2)
					{
						rewardsSilverMoneyNum = silverMoney + silverMoney * 2;
						StrengthWinUI(true,2);
						winUIRewardStrength2 = true;
					}else
					{
						rewardsSilverMoneyNum = silverMoney;
						StrengthWinUI(false,0);
					}
				}else
				{
					if(GameBgUI.starLevel == 3)
					{
						rewardsSilverMoneyNum = silverMoney * 2 + silverMoney * 2 * 2 + silverMoney * 3 * 2;
						StrengthWinUI(true,5);
						winUIRewardStrength1 = true;
						winUIRewardStrength2 = true;
						winUIRewardStrength3 = true;
					}else if(GameBgUI.starLevel == 2)
					{
						rewardsSilverMoneyNum = silverMoney * 2 + silverMoney * 2 * 2;
						StrengthWinUI(true,3);
						winUIRewardStrength1 = true;
						winUIRewardStrength2 = true;
					}else if(GameBgUI.starLevel == 1)
					{
						rewardsSilverMoneyNum = silverMoney * 2;
						StrengthWinUI(true,1);
						winUIRewardStrength1 = true;
					}else
					{
						if(starNum != 0)
						{
							rewardsSilverMoneyNum = 100000;
						}
						StrengthWinUI(false,0);
					}
				}
			}
			// This run's stars and score are merged with the stored bests before FinishCurLevel,
			// which repeats the same max check.
			PlayerPlayLevelInfo curlevelinfo = GetInstence().CurLevelInfo;
			// set curlevelinfo.
			int starNumber = curlevelinfo.StarNumbers;
			int allScore = curlevelinfo.Score;
			if(curlevelinfo.StarNumbers < starNumberValue){ starNumber = starNumberValue;}
			if(score > curlevelinfo.Score){ allScore = score;}
			FinishCurLevel(starNumber, allScore);
			

			/***** Fuzzy and Level Send Info Start *****/
			if(FuzzyScript.instance != null && Application.loadedLevelName != "GameHall")
			{
				// fuzzy bg.
				FuzzyScript.instance.WinUIFuzzyBg();
				// sned info.
				SendPlayerInfo(currentLevel, (int)EnumLevelTask.win);
			}
			/***** Fuzzy and Level Send Info End *****/
			
			switch (mLevelStatus)
            {
                case eLevelStatus.cleared: // this has been cleared            
                    break;
                case eLevelStatus.completing_unlocking:
                    break;
                case eLevelStatus.opening:
				    if(CurLevelInfo.LevelID < ZendeLix.Singleton<ZendeLix.DataManager>.Instance.GetModels<ModelLevelInfo>((int)tableID.TAB_LEVEL).Count) // 地图上的关卡即关卡表的行（游戏场景里没有地图）
				    {
					    MoveToNextLevel();
				    }
				    break;
                case eLevelStatus.opening_unlocking:
				    break;
                case eLevelStatus.closed:// 
                    Debug.LogWarning("finish one level witch not unlock~");
				    break;	
            }
           

            // Stores the best score and stars, cleared status and any new MoveToNextStatus
            // together.
            SavePlayerJason();
        }
		else
		{
            // The defeat path reads the level from MainGameManager and reports a defeat; it
            // changes no save data and saves nothing.
            GameRoleCtrl.Instance.Play(RoleManager.AniType.shibai);
			currentLevel = MainGameManager.instance.curLevelinfo.mLevelID;
			/***** Fuzzy and Level Send Info Start *****/
			if(FuzzyScript.instance != null)
			{
				// fuzzy bg.
				FuzzyScript.instance.DefeatUIFuzzyBg();
				// sned info.
				SendPlayerInfo(currentLevel, (int)EnumLevelTask.defeat);
			}
			/***** Fuzzy and Level Send Info End *****/
		}
	}

	// send current level info.
	private void SendPlayerInfo(int levelNum, int winORfail)
	{
		// Builds a REQUEST_PLAYER_LEVEL_INFO message for the client's UserID with the level id and
		// the win or defeat code. The callback passed to SendMessage only logs.
		TalviNia.PlayerRequest request = ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.CreateClientMessage(NetMsgDefine.REQUEST_PLAYER_LEVEL_INFO, ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.UserID);
		Debug.Log("UserId is : " + ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.UserID);
		request.cmdid = NetMsgDefine.REQUEST_PLAYER_LEVEL_INFO;
		TalviNia.GamePointPlayResult gameLevel = new TalviNia.GamePointPlayResult();
		gameLevel.pointId = levelNum;
		gameLevel.playResult = winORfail;
		request.pointPlayResult = gameLevel;

		ZendeLix.Singleton<TcpMsgManager>.Instance.gameclient.SendMessage(request, null, () =>
		{
			Debug.Log ("End , send player level Info fail...");
		}, false);
	}
	
	/// <summary>
	/// The texture argument is ignored; the method only calls LoadDefeat when a GameSceneCtrl
	/// instance exists.
	/// </summary>
	public void OnFuzzySuccess(Texture2D tex)
	{
		if(GameSceneCtrl.Instacne != null)
		{
			GameSceneCtrl.Instacne.LoadDefeat();
		}
	}
	
	// win ui.
	private void StrengthWinUI(bool rewardsStrength,int strengthValue)
	{	// can be sure
		// Records whether the win UI should grant strength and how much; the values stay until the
		// next call.
		strengthSend = rewardsStrength;
		strengthNum = strengthValue;
	}
	
	private void SilverMoneyShow(){}
	
	private void RewardsPropsShow(){}

	// items info.
	public void InitPlayerItems()
	{
		// Adding to the dictionary throws if the saved array holds the same item id twice. When no
		// items are saved, Gold and Silver are seeded with 0.
		playerItemsDic = new Dictionary<int, int>();
		if(info.playerItemsInfo == null)
		{
			Debug.Log("playerItemsInfo is null! init player item basic info : gold is 0 and silver is 0!");
			playerItemsDic.Add((int)ItemType.Gold, 0);
			playerItemsDic.Add((int)ItemType.Silver, 0);
		}else
		{
			for(int i=0; i<info.playerItemsInfo.Length; i++)
			{
				playerItemsDic.Add(info.playerItemsInfo[i].itemId, info.playerItemsInfo[i].itemCount);
			}
		}
		// Makes sure the three temporary item slots (InitShift, ReductionMove and IncreaseLife)
		// exist with zero counts; existing slots are left alone.
		if(info.playerTempItemsInfo == null)
		{
			info.playerTempItemsInfo = new PlayerItemInfo[3];
			info.playerTempItemsInfo[0] = new PlayerItemInfo();
			info.playerTempItemsInfo[1] = new PlayerItemInfo();
			info.playerTempItemsInfo[2] = new PlayerItemInfo();
			info.playerTempItemsInfo[0].itemId = (int)ItemType.InitShift;
			info.playerTempItemsInfo[1].itemId = (int)ItemType.ReductionMove;
			info.playerTempItemsInfo[2].itemId = (int)ItemType.IncreaseLife;
			info.playerTempItemsInfo[0].itemCount = 0;
			info.playerTempItemsInfo[1].itemCount = 0;
			info.playerTempItemsInfo[2].itemCount = 0;
		}
	}
	
	/// <summary>
	/// Unlike InitPlayerItems, this zeroes the three slots even when they already exist. It only
	/// changes `info` and does not save.
	/// </summary>
	public void ResetTempItemsInfo()
	{
		if(info.playerTempItemsInfo == null)
		{
			info.playerTempItemsInfo = new PlayerItemInfo[3];
			info.playerTempItemsInfo[0] = new PlayerItemInfo();
			info.playerTempItemsInfo[1] = new PlayerItemInfo();
			info.playerTempItemsInfo[2] = new PlayerItemInfo();
		}
		info.playerTempItemsInfo[0].itemId = (int)ItemType.InitShift;
		info.playerTempItemsInfo[1].itemId = (int)ItemType.ReductionMove;
		info.playerTempItemsInfo[2].itemId = (int)ItemType.IncreaseLife;
		info.playerTempItemsInfo[0].itemCount = 0;
		info.playerTempItemsInfo[1].itemCount = 0;
		info.playerTempItemsInfo[2].itemCount = 0;
	}

	/// <summary>
	/// Returns -1 when the dictionary was never built and 0 for an unknown id, so callers can tell
	/// an unloaded state from an empty one.
	/// </summary>
	public int GetPlayerItems(int itemId)
	{
		if(playerItemsDic == null)
		{
			return -1;
		}
		if(!playerItemsDic.ContainsKey(itemId))
		{
			return 0;
		}
		return playerItemsDic[itemId];
	}

	/// <summary>
	/// Changes only the in-memory dictionary; the count reaches PlayerPrefs on the next
	/// SaveItemInfo.
	/// </summary>
	public void SetPlayerItem(int itemId, int itemCount)
	{
		if(playerItemsDic == null)
		{
			playerItemsDic = new Dictionary<int,int>();
		}
		if(playerItemsDic.ContainsKey(itemId))
		{
			playerItemsDic[itemId] = itemCount;
		}else
		{
			playerItemsDic.Add(itemId, itemCount);
		}
	}

	/// <returns>
	/// 返回道具个数 -1表示没有次道具
	/// </returns>
	public int SavePlayerItemsInfo(int itemId, int itemCount)
	{
		// A count of 0 or less removes the item and returns 0, or returns -1 when the dictionary
		// is null. A positive count is stored and returned. Either way the save is written and the
		// hall money UI is refreshed.
		int ret = 0;
		if(itemCount <= 0)
		{
			if(playerItemsDic == null)
			{
				ret = -1;
				Debug.Log("player item dictionary is null!");
			}else if(playerItemsDic.ContainsKey(itemId))
			{
				playerItemsDic.Remove(itemId);
			}
		}else
		{
			if(playerItemsDic == null)
			{
				playerItemsDic = new Dictionary<int, int>();
			}
			if(playerItemsDic.ContainsKey(itemId))
			{
				playerItemsDic[itemId] = itemCount;
			}else
			{
				playerItemsDic.Add(itemId, itemCount);
			}
			ret = playerItemsDic[itemId];
		}
		SaveItemInfo();

		if (GameHallSceneCtrl.Instance != null)
		{
			GameHallSceneCtrl.Instance.RefreshUIMoney();
		}
		return ret;
	}

	/// <summary>
	/// Flattens the dictionary into the save in its enumeration order. An empty dictionary is
	/// stored as null, which makes InitPlayerItems reseed Gold and Silver at 0 on the next load.
	/// </summary>
	private void SaveItemInfo()
	{
		if(playerItemsDic != null && playerItemsDic.Count > 0)
		{
			info.playerItemsInfo = new PlayerItemInfo[playerItemsDic.Count];
			int index = 0;
			foreach(int itemId in playerItemsDic.Keys)
			{
				info.playerItemsInfo[index] = new PlayerItemInfo();
				info.playerItemsInfo[index].itemId = itemId;
				info.playerItemsInfo[index].itemCount = playerItemsDic[itemId];
				index++;
			}
		}else
		{
			info.playerItemsInfo = null;
		}
		SavePlayerJason();
	}

	/// <summary>
	/// Gets the power.
	/// </summary>
	/// <returns>The power.</returns>
	public int GetPower()
	{
		// Returns the stored value without regeneration; GetPowerAbout applies the elapsed time.
		Power p = new Power();
        string powerStr = PlayerPrefs.GetString(POWER);
        p.LoadJson(powerStr);
        return p.PowerValue;
	}
	
	/// <summary>
	/// Saves the power.
	/// </summary>
	/// <param name="mPower">M power.</param>
	public void SavePlayerPower(int mPower)
	{
		Power p = new Power();
		p.PowerValue = mPower;
		PlayerPrefs.SetString(POWER, p.SaveJson());
        
	}
	
	/// <summary>
	/// Adds the power.
	/// </summary>
	/// <param name="mPower">M power.</param>
	public void AddPlayerPower(int mPower)
	{
		// Clamps the sum to the range 0..Power.MaxPower, so a negative argument can spend power
		// without going below zero.
		int _mPower = GetPower();
        _mPower += mPower;
        if (_mPower > Power.MaxPower)
        {
            _mPower = Power.MaxPower;
        }
        else if (_mPower < 0)
        {
            _mPower = 0;
        }
        SavePlayerPower(_mPower);
        
	}
	
	/// <summary>
	/// Guts the player power about.
	/// </summary>
	/// <returns>The player power about.</returns>
	public IDictionary<string,object> GetPowerAbout()
	{
		Power p = new Power();
		string powerStr = PlayerPrefs.GetString(POWER);
        p.LoadJson(powerStr);
		
		// The first read stamps the current time, so regeneration counts from the first time this
		// is called.
		if(String.IsNullOrEmpty(p.lastTime)==true)
		{
			p.lastTime = DateTime.Now.ToString();
			PlayerPrefs.SetString(POWER, p.SaveJson());
		}
		
		// Each full ten minutes adds one point, and lastTime moves forward only by those full
		// blocks so the leftover minutes carry over. After 25 minutes: +2, lastTime advances 20
		// minutes, and remainingTime is 10-5=5 minutes. DateTime.Parse reads the string with the
		// current culture.
		TimeSpan ts = DateTime.Now - DateTime.Parse(p.lastTime);
        int increasedStrengthValue = (int)(ts.TotalMinutes / 10);
        Debug.LogError("increasedStrengthValue =" + increasedStrengthValue);
        p.PowerValue += increasedStrengthValue;
        p.lastTime = DateTime.Parse(p.lastTime).AddMinutes(increasedStrengthValue * 10).ToString();
        if (p.PowerValue > Power.MaxPower)
        {
            p.PowerValue = Power.MaxPower;
        }
		PlayerPrefs.SetString(POWER, p.SaveJson());
        double reTime = ts.TotalMinutes % 10;
        reTime = 10 - reTime;

        IDictionary<string, object> dic = new Dictionary<string, object>();

        dic.Add("strengthValue", p.PowerValue);
        dic.Add("remainingTime", TimeSpan.FromMinutes(reTime));
        return dic;
	}

	/// <summary>
	/// Gets the currency.
	/// </summary>
	/// <returns>The currency.</returns>
	public int GetCurrency()
	{
		Currency currency = new Currency();
		
		 string currencyStr = PlayerPrefs.GetString(CURRENCY);
        currency.LoadJson(currencyStr);
		
        return currency.diamond;
	}
	
	/// <summary>
	/// Saves the player currency.
	/// </summary>
	/// <param name="mCurrency">M currency.</param>
	public void SavePlayerCurrency(int mCurrency)
	{
		Currency currency = new Currency();
        currency.diamond = mCurrency;
        PlayerPrefs.SetString(CURRENCY, currency.SaveJson());
	}
	
	/// <summary>
	/// Adds the player currency.
	/// </summary>
	/// <param name="mCurrency">M currency.</param>
	public void AddPlayerCurrency(int mCurrency)
	{
        int _mCurrency = GetCurrency();
        _mCurrency += mCurrency;

        SavePlayerCurrency(_mCurrency);
        
	}
	
	/// <summary>
	/// Guts the strength about.
	/// </summary>
	/// <returns>The strength about.</returns>
	public IDictionary<string,object> GetStrengthAbout()
	{
		Strength strength = new Strength();
		string strengthStr = PlayerPrefs.GetString(STRENGTH);
        strength.LoadJson(strengthStr);
        // Uses the same arithmetic as GetPowerAbout, but beyond the first time stamp it neither
        // advances nor saves lastTime. The regenerated value is only reported; it is stored when a
        // later save writes it. After 35 minutes: +3, and 5 minutes remain.
        if ((String.IsNullOrEmpty(strength.lastTime)) == true)
        {
            strength.lastTime = DateTime.Now.ToString();
            PlayerPrefs.SetString(STRENGTH, strength.SaveJson());
        }

        TimeSpan ts = DateTime.Now - DateTime.Parse(strength.lastTime);
        int increasedStrengthValue = (int)(ts.TotalMinutes / 10);
        strength.strengthValue += increasedStrengthValue;
        if (strength.strengthValue > Strength.MAXStrengthValue)
        {
            strength.strengthValue = Strength.MAXStrengthValue;
        }
        double reTime = ts.TotalMinutes % 10;
        reTime = 10 - reTime;

        IDictionary<string, object> dic = new Dictionary<string, object>();

        dic.Add("strengthValue", strength.strengthValue);
        dic.Add("remainingTime", TimeSpan.FromMinutes(reTime));
        return dic;
	}
	
	/// <summary>
	/// Saves the player strength.
	/// </summary>
	/// <param name="mStrength">M strength.</param>
	public void SavePlayerStrength(int mStrength)
	{
		// Stamps the current time on every save, so the regeneration timer restarts and the
		// minutes since the last full block are dropped.
		Strength strength = new Strength();
		strength.strengthValue = mStrength;
		strength.lastTime = DateTime.Now.ToString();
		PlayerPrefs.SetString(STRENGTH, strength.SaveJson());
	}
    /// <summary>
	/// Increases the value.
	/// </summary>
	/// <param name="_mStrength">- player reduce number</param>
    public void IncreaseStrength(int _mStrength)
    {
        // Adds a delta, which may be negative, to the regenerated value and clamps it to
        // 0..Strength.MAXStrengthValue. For example, 4 stored, 25 minutes elapsed and -1 gives
        // 4+2-1=5, saved with a fresh time stamp.
        IDictionary<string, object> dic = GetStrengthAbout();
        int mStrength = (int)dic["strengthValue"];
        mStrength += _mStrength;
        if (mStrength >= Strength.MAXStrengthValue)
        {
            mStrength = Strength.MAXStrengthValue;
        }
        if (mStrength < 0)
        {
            mStrength = 0;
        }
        SavePlayerStrength(mStrength);
    }

	/// <summary>
	/// Adds the strength.
	/// </summary>
	/// <param name="_mStrength">M strength.</param>
	public void AddStrength(int _mStrength)
	{
		// At or above the maximum, it saves the maximum and returns.
		IDictionary<string, object> dic = GetStrengthAbout();
        int mStrength = (int)dic["strengthValue"];
        mStrength += _mStrength;
		
		if (mStrength >= Strength.MAXStrengthValue)
        {
            mStrength = Strength.MAXStrengthValue;
            SavePlayerStrength(mStrength);
			return;
		}

        Strength strengthTemp = new Strength();
        strengthTemp.strengthValue = mStrength;
        
        // Negative totals are saved as 0 with a fresh time stamp.
        if (mStrength < 0)
        {
            mStrength = 0;
        }
        SavePlayerStrength(mStrength);
        
        
        // save time
        Strength strengthTemp1 = new Strength();
        // The just-saved record is read back and written again with its lastTime replaced by the
        // value held by a newly constructed Strength.
        string strengthStr = PlayerPrefs.GetString(STRENGTH);
        strengthTemp.LoadJson(strengthStr);
        strengthTemp.lastTime = strengthTemp1.lastTime;
        PlayerPrefs.SetString(STRENGTH, strengthTemp.SaveJson());
	}
	
	/// <summary>
	/// Checks the diamond.
	/// </summary>
	/// <returns>The diamond.</returns>
	/// <param name="cost">Cost.</param>
	public bool CheckDiamond(int cost)
	{
		return true;
	}
	
	/// <summary>
	/// Checks the value of the strength.
	/// </summary>
	/// <returns>The strength value.</returns>
	/// <param name="cost">Cost.</param>
	public bool CheckStrengthValue(int cost)
	{
		return true;
	}
	
	/// <summary>
	/// Gets the last cleared level ID. for showing countryside sence
	/// </summary>
	/// <returns>The last cleared level ID.</returns>
	public int GetLastClearedLevelID()
	{
		// This reloads the save from PlayerPrefs and rebuilds playerItemsDic, which replaces any
		// unsaved in-memory changes. It returns one less than LastClearedLevelID, so -1 when
		// nothing is cleared.
		GetInstence().InitPlayerInfo();
		return LastClearedLevelID -1;
	}
	
	/// <summary>
	/// 存菜 
	/// </summary>
	/// <param name="item">Item.</param>
	public void SaveDish(ModelItem item)
	{
		// Each call adds one to a PlayerPrefs integer keyed by the item's ID as text; a missing
		// key counts as 0.
		int num = PlayerPrefs.GetInt(item.ID.ToString(),0);
		PlayerPrefs.SetInt(item.ID.ToString(),++num);
	}
	
	/// <summary>
	/// 获取 
	/// </summary>
	/// <param name="id">Identifier.</param>
	private int GetNum(int id)
	{
		return PlayerPrefs.GetInt(id.ToString(),0);
	}
	
	/// <summary>
	/// 获取收集信息 
	/// </summary>
	public IDictionary<int,int> GetCollectInfo()
	{
		IDictionary<int, int> dic = new Dictionary<int, int>();
		// Keys 1 to 16 read the counts stored under the same ids, while keys 18 and 17 read the
		// counts stored under ids 28 and 27.
		for (int i = 1; i <= 16; i++)
		{
			dic.Add(i,GetNum(i));
		}
		dic.Add(18,GetNum(28));
		dic.Add(17,GetNum(27));
		return dic;
	}
}

/// <summary>
/// JSON container whose prop array holds JPlayerPropItem entries, which in turn hold JPropItemType
/// entries; all of them derive from BaseJsonObject.
/// </summary>
public class JPlayerProp : BaseJsonObject
{
    public JPlayerPropItem[] prop;
}

public class JPlayerPropItem : BaseJsonObject
{
    public int pt;
    public JPropItemType[] jpt;
}

public class JPropItemType : BaseJsonObject
{
    public int pv;
    public int[] id;
}

public class JPropItem : BaseJsonObject
{
    /// <summary>
    /// Holds a list of JPropItemCount entries, each pairing an id with a count.
    /// </summary>
    public JPropItemCount[] items;
}

public class JPropItemCount : BaseJsonObject 
{
    public int id;
    public int count;
}

/// <summary>
/// JSON record with gold and silver counts.
/// </summary>
public class JMoney : BaseJsonObject
{
	public int gold;
	public int silver;
}
