/*
 * Builds and drives the level map. Init takes the main camera and its UILimitDrag, starts the
 * PlayerInfo singleton, then pairs level rows from the data table with position data from a JSON
 * resource into LevelDetail objects, spawning one node per level under LevelsRoot. The LevelDetail
 * and LevelPointController arrays stay index-aligned and are cut at the first level without
 * position data. After that the player is moved on and the head images are set. A static instance,
 * set in Awake, exposes level lookups and node refreshes, and PlayerInfo events subscribed while
 * enabled update head textures.
 */
using UnityEngine;
using ZendeLix;
using System.Collections.Generic;

/// <summary>
/// Data record for a special level: its ID, a tool ID, and float x/y pairs for the icon, the player
/// and a tool's start and end.
/// </summary>
public class SpetialLevelDataJson : BaseJsonObject
{

    public int JSpecailLevelID;
    public float JIconPosx;
    public float JIconPosy;
    public float JPlayerPosx;
    public float JPlayerPosy;
    public float JToolStartx;
    public float JToolStarty;
    public float JToolEndx;
    public float JToolEndy;
    public int JToolID;
}
public class MainPaperController : MonoBehaviour {

	public delegate void MoveEnd();

	public static readonly int IMaxLevelCount = 130;

    public Vector2[] LevelPlac = new Vector2[10] { new Vector2(5f, -440f), new Vector2(-130f, -284f), new Vector2(-180f, -134f),
        new Vector2(-50f, -54f), new Vector2(110f, 36f), new Vector2(65f, 176f),
        new Vector2(-50f, 291f), new Vector2(-172f, 421f), new Vector2(-173f, 584f),new Vector2(-66f, 700f)
    };

    private string levelposdataprefs = "levelpos";

    private int mlevelNum;
    public GameObject LevelPrefab;
    public GameObject LevelsRoot;
    public UILimitDrag uiDrag;
    public GameObject PlayerHeadObj;
    Camera mainCamera;
    PlayerInfo mPlayer;
    private LevelDetail[] A_Levels;

    private LevelPointController[] A_LevelUIs;
    ModelAchieve t_ModelAchieve;
    public UISprite MaskPaper;

    /// <summary>
    /// 在这里淡出淡入前一个页面..主要用于特殊关效果 。
    /// </summary>
    public void SetPapertouch(bool cantouch)
    {
        // Moves the mask to the camera's local position so it sits over the current view; the
        // mask's collider is switched on exactly when cantouch is false.
        MaskPaper.transform.localPosition = mainCamera.transform.localPosition;
        MaskPaper.collider.enabled = !cantouch;
    }
    public bool DataInitedFinish
    {
        get
        {
            // True only once both the player reference and the level array are set; A_Levels is
            // assigned in InitLevelInfo.
            return mPlayer != null && this.A_Levels != null;
        }
    }

    public bool IsLastLevel(int levelid)
    {
        // Compares the ID with the number of loaded levels, so with 100 levels ID 100 counts as
        // last; the array can be shorter than the table when position data ran out.
        return A_Levels.Length == levelid;
    }


    public LevelDetail GetCurLevelDetial()
    {
        // A current level ID past the last index is set to the level count and saved: with 100
        // levels, 105 becomes 100. The lookup that follows searches by LevelID, not by index.
        if (PlayerInfo.GetInstence().CurLevelInfo.LevelID > A_Levels.Length - 1)
        {
            PlayerInfo.GetInstence().CurLevelInfo.LevelID = A_Levels.Length;
            PlayerInfo.GetInstence().SavePlayerJason();
            Debug.Log("player level info error fix");
        }
        return GetOneLevelDetial(PlayerInfo.GetInstence().CurLevelInfo.LevelID);
    }

    public LevelDetail GetOneLevelDetial(int levelID)
    {
        // Linear search on the LevelID field rather than array position; a miss logs an error and
        // returns null.
        foreach (LevelDetail ld in A_Levels)
        {
            if (ld.LevelID == levelID)
            {
                return ld;
            }
        }
        Debug.LogError("############### have no level" + levelID);
        return null;
    }


    public LevelPointController GetOneLevelUI(int levelId)
    {
        // Indexes by array position, which follows table order, with no bounds check, unlike
        // RfreshOneLevelUI.
        return A_LevelUIs[levelId];
    }

    public LevelDetail[] AllLevels
    {
        get
        {
            return A_Levels;
        }
    }



    public static MainPaperController instance;

    LevelsInfoJson jLevelData;
    //initial---->data init
    public void Init()
    {

        // SetPlayerPos later hands level IDs to this drag helper.
        uiDrag = Camera.main.GetComponentInChildren<UILimitDrag>();
        mainCamera = Camera.main;

        // Player data is set up before the levels, because InitLevelInfos then calls into
        // PlayerInfo for the move and the head image.
        InitPlayerInfo();
        InitLevelInfos();

    }

    void InitLevelInfos()
    {
        InitLevelInfo();

        PlayerInfo.GetInstence().DoMoveToNextLevel();

        InitPlayerHeadImg();
        InitFriendPosByFaceBook();

        SetMainHallHeadShow();
    }


    //#####################################################################################
    #region #DEBUG

    public void DebugName()
    {
    }
    #endregion

    #region//玩家头像设置

    //先简单判断是否需要更改。
    public void SetMainHallHeadShow()
    {
        // The head name comes from the field, else the saved preference, else row 1 of the hall
        // head table. When the preference supplies it, headbg stays empty and clears
        // hallHeadBgTexture, which the next block then refills.
        if (string.IsNullOrEmpty(hallHeadTexture))
        {
            string head = string.Empty;
            string headbg = string.Empty;
            if (PlayerPrefs.HasKey("HallHeadTex"))
            {
                head = PlayerPrefs.GetString("HallHeadTex");
            }
            else
            {
                ModelHallHeadShow modeldefaulthead = DataManager.Instance.GetModel<ModelHallHeadShow>((int)tableID.TAB_HALLHEAD,1);
                head = modeldefaulthead.HeadName;
                headbg = modeldefaulthead.HeadBgName;
            }
            hallHeadTexture = head;
            hallHeadBgTexture = headbg;  
        }
        else
        {

        }
        // The background is resolved on its own with the same order: preference, then row 1 of the
        // table.
        if (string.IsNullOrEmpty(hallHeadBgTexture))
        {
            string headbg = string.Empty;
            if (PlayerPrefs.HasKey("HallHeadBgTex"))
            {
              
                headbg = PlayerPrefs.GetString("HallHeadBgTex");
            }
            else
            {
                ModelHallHeadShow modeldefaulthead = DataManager.Instance.GetModel<ModelHallHeadShow>((int)tableID.TAB_HALLHEAD, 1);
               
          
                headbg = modeldefaulthead.HeadBgName;
            }

            hallHeadBgTexture = headbg;
        }
        else
        {

        }
        // DontRequireReceiver lets these calls pass silently if nothing on PlayerHeadObj handles
        // them.
        PlayerHeadObj.SendMessage("SetTexture", hallHeadTexture,SendMessageOptions.DontRequireReceiver);
        PlayerHeadObj.SendMessage("SetBgTexture", hallHeadBgTexture, SendMessageOptions.DontRequireReceiver);
        //记录本次修改
        PlayerPrefs.SetString("HallHeadTex", hallHeadTexture);
        // Both names are written back, so a later call with empty fields reads them from
        // preferences instead of the table.
        PlayerPrefs.SetString("HallHeadBgTex", hallHeadBgTexture);
    }
    #endregion

    #region //玩家移动动画


    /// <summary>
    /// 玩家剧情返回地图后调用。
    /// </summary>
    public void SetStartPlayerHead(PlayerPlayLevelInfo info)
    {
        // info.LevelID must match a loaded LevelDetail; GetOneLevelDetial returns null otherwise.
        LevelDetail ld = GetOneLevelDetial(info.LevelID);
        PlayerHeadObj.transform.localPosition = ld.mPlayerMovepos;
    }

    public string hallHeadTexture;
    public string hallHeadBgTexture;
    //back to the mainHall
    public void MovePlayerHead(Vector3 targetPosition, EventDelegate.Callback cb)
    {
        // Tweens the head over 1.5 seconds; the callback is added as one-shot, so it runs once
        // when this tween finishes and is then removed.
        TweenPosition TP = TweenPosition.Begin( PlayerHeadObj, 1.5f, targetPosition);
        EventDelegate.Add(TP.onFinished, cb,true);
    }
    #endregion


    public void SetPlayerPos(int LevelId, bool tween)
    {
		// Only the level ID is passed on, to the UILimitDrag found in Init.
		uiDrag.SetTarget (LevelId);
    }





    void InitLevelInfo()
    {



        // Table rows set the level count; position data comes from the JSON loaded next and is
        // matched by the same index i.
        List<ModelLevelInfo> modelLevels = DataManager.Instance.GetModels<ModelLevelInfo>((int)tableID.TAB_LEVEL);

        readfiledata();

        mlevelNum = modelLevels.Count;
        this.A_Levels = new LevelDetail[mlevelNum];
        A_LevelUIs = new LevelPointController[mlevelNum];
        Debug.Log("------ level count : " + mlevelNum);

        for (int i = 0; i < mlevelNum; i++)
        {
            A_Levels[i] = new LevelDetail();
            ModelLevelInfo model = modelLevels[i];
            // A level is built only if the JSON has a non-null entry at index i whose jLevelID is
            // not -1. At the first gap both arrays are cut to i and the loop stops: with 130 rows
            // and entry 50 marked -1, 50 levels remain (indexes 0 to 49).
            if (i < jLevelData.JLevelsInfo.Length && jLevelData.JLevelsInfo[i] != null && jLevelData.JLevelsInfo[i].jLevelID != -1)
            {
                LevelDataJson jlevel = jLevelData.JLevelsInfo[i];
                A_Levels[i].initLevelDetail(model, jlevel);
                A_LevelUIs[i] = CreateOneLevelNode(this.A_Levels[i]);
            }
            else
            {
                Debug.LogWarning("level " + i + "in the table but not have pos info");
                System.Array.Resize(ref A_Levels, i);
                System.Array.Resize(ref A_LevelUIs, i);
                break;
            }



        }
    }
    //初始化角色信息
    void InitPlayerInfo()
    {
        PlayerInfo.GetInstence().InitPlayerInfo();
    }

    LevelPointController CreateOneLevelNodeWithSpecail(LevelDetail ld)
    {
        // Adds the node through NGUITools.AddChild, names it after the level ID and initializes it
        // by a direct call.
        LevelPointController go = NGUITools.AddChild(LevelsRoot, this.LevelPrefab).GetComponent<LevelPointController>();

        go.name = ld.LevelID.ToString();
        go.InitAboutLevelDetail(ld);
        return go;
    }
    LevelPointController CreateOneLevelNode(LevelDetail ld)
    {

        // The node is created at the root's origin and initialized by SendMessage; GetComponent
        // returns null if the prefab has no LevelPointController.
        GameObject go = CreateObj.Instance.CreateObject(LevelsRoot.transform, LevelPrefab);
        go.transform.localPosition = Vector3.zero;
        go.SendMessage("InitAboutLevelDetail", ld, SendMessageOptions.DontRequireReceiver);
        LevelPointController pc = go.GetComponent<LevelPointController>();

        return pc;

    }


    //具体关卡解锁
    public void RfreshOneLevelUI(int levelID, bool refreshSpecialPoint, bool refreshLevelPoint)
    {
        // Only the upper bound is checked and levelID is used as an array index, so it must be
        // non-negative. Each flag picks which part of the node is refreshed.
        if (levelID < A_LevelUIs.Length)
        {
            if (refreshLevelPoint)
            {
                A_LevelUIs[levelID].UpdataPlayerInfo();
            }

            if (refreshSpecialPoint)
            {
                A_LevelUIs[levelID].UpdataSpecialUI();
            }

        }

    }

    public void RfreshOneLevelUI(int levelID)
    {
        // Same bound check as above, refreshing both parts.
        if (levelID < A_LevelUIs.Length)
        {

            A_LevelUIs[levelID].UpdataPlayerInfo();
            A_LevelUIs[levelID].UpdataSpecialUI();

        }

    }
    void Awake()
    {
        // Static handle used by DoSetCanTouch and others; each Awake overwrites it.
        instance = this;

    }

    /// <summary>
    /// 得到关卡数据..
    /// </summary>
    void readfiledata()
    {

        // Loads the level position JSON into jLevelData for InitLevelInfo to read by index. If the
        // asset is missing, Resources.Load returns null and reading txt.text throws.
        TextAsset txt = (TextAsset)Resources.Load("tempSave/LevelJson", typeof(TextAsset));

        jLevelData = new LevelsInfoJson();
        jLevelData.LoadJson(txt.text);
    }

    void OnEnable()
    {
        // The three handlers are added while enabled and removed in OnDisable, so the PlayerInfo
        // singleton stops calling this controller once it is disabled.
        PlayerInfo.GetInstence().OnGetUserAndFriendInfo += InitFriendPosByFaceBook;
        PlayerInfo.GetInstence().OnGetUserHeadImg += RefreshUserHeadImg;
        PlayerInfo.GetInstence().OnGetFriendHeadImg += RefreshFriendHeadImg;

    }

    void OnDisable()
    {
        PlayerInfo.GetInstence().OnGetUserAndFriendInfo -= InitFriendPosByFaceBook;
        PlayerInfo.GetInstence().OnGetUserHeadImg -= RefreshUserHeadImg;
        PlayerInfo.GetInstence().OnGetFriendHeadImg -= RefreshFriendHeadImg;
    }



  

 

    #region bg
    public UITexture PlayerHeadImg;
    //里面是列表位置数据..
    List<PlayerHeadImgCtl> l_FreiendsHeadUI;
    public UIGameHallInterface UIGameHall;


    public void InitFriendPosByFaceBook()
    {
    }




    public void RefreshUserHeadImg()
    {
        //记录一下用户自己的头像...
        PlayerHeadImg.mainTexture = PlayerInfo.GetInstence().FacebookSelfinfo.HeadImage;
    }




    public void RefreshFriendHeadImg(FaceBookUserInfo fb)
    {
        // Does nothing until ClearAllFreindsUI has made the list; every entry whose Facebook ID
        // equals fb.ID gets the new texture.
        if (this.l_FreiendsHeadUI != null)
        {
            foreach (PlayerHeadImgCtl pi in this.l_FreiendsHeadUI)
            {
                if (pi.facebookinfo.ID.Equals(fb.ID))
                {

                    pi.TargetTex.mainTexture = fb.HeadImage;
                }
            }
        }
    }

    void ClearAllFreindsUI()
    {

        if (l_FreiendsHeadUI != null)
        {

            // Destroys each friend head object, then replaces the list with an empty one so no
            // destroyed controllers stay in it.
            for (int i = 0; i < l_FreiendsHeadUI.Count; i++)
            {
                Destroy(l_FreiendsHeadUI[i].gameObject);
            }
        }
        l_FreiendsHeadUI = new List<PlayerHeadImgCtl>();

    }


    //### 头像初始化....
    public void InitPlayerHeadImg()
    {

        // Sets the texture only when the Facebook self info and its image exist; otherwise
        // RefreshUserHeadImg sets it when OnGetUserHeadImg fires.
        if (PlayerInfo.GetInstence().FacebookSelfinfo != null && PlayerInfo.GetInstence().FacebookSelfinfo.HeadImage != null)
        {
            PlayerHeadImg.mainTexture = PlayerInfo.GetInstence().FacebookSelfinfo.HeadImage;
        }
        else
        {
        }

    }

    #endregion


    private void OnClick()
    {
        // A click on this object turns the hall's setting style off and marks it as not open.
        this.UIGameHall.SetSettingStyle(false);
        this.UIGameHall.isOpenUp = false;
    }

    public void SetCanTouchDelay(float time)
    {

        // Invoke finds DoSetCanTouch by name and calls it after time seconds.
        this.Invoke("DoSetCanTouch",time);
    }

    void DoSetCanTouch()
    {
        // Goes through the static instance, so it acts on the controller set by the latest Awake.
        instance.SetPapertouch(true);
    }

}
