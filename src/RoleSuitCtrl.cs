/*
 * Drives a role and suit list in one of two modes chosen by Stype. In shop mode, the first enable
 * fills GridObj with one "suit" entry per ModelRole plus a trailing "suit1" entry and repositions
 * the UIGrid. In startGame mode, it shows a single "startSuit" entry for RoleManager's current
 * role, rebuilt whenever SeleL or SeleR moves the selection. Entries are configured by name
 * through SendMessage, and StartSuitInfoObj receives the selected suit as "SetSeleModel".
 */
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

public class RoleSuitCtrl : MonoBehaviour
{
    public enum SuitType
    {
        shop,
        startGame
    };
    /// <summary>
    /// 站位物体
    /// </summary>
    public GameObject StartSuitInfoObj;
    public SuitType Stype;
    public GameObject GridObj;
    public GameObject SeleRoleObj;
    private GameObject m_gCurRole;
    public static GameObject RoleSuitCtr = null;

    private ModelSuitProperty m_mStartSuit;
    private List<ModelRole> m_lRoles = new List<ModelRole>();

    void OnEnable()
    {
        Init();
    }
    void Start()
    {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SeleL()
    {
        PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.PANEL_DISACTIVE, 8);
        RoleManager.Instance.SeleL();
        SetSeleSuit();
    }
    public void SeleR()
    {
        PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.PANEL_DISACTIVE, 8);
        RoleManager.Instance.SeleR();
        SetSeleSuit();
    }

    private void SetSeleSuit()
    {
        SetSeleRole(RoleManager.Instance.CurRoleId);
        if (Stype == SuitType.startGame)
        {
            // Changing role hides the info panel; OpenStartSuitInfo shows it again.
            StartSuitInfoObj.SetActive(false);
        }
    }

    /// <summary>
    /// Queues every role resource not yet present under "Animation" and runs Init once the loader
    /// coroutine finishes, or at once when nothing is missing.
    /// </summary>
    private void CheckRoleRes()
    {
        int toLoad = 0;
        foreach(string res in RoleManager.Instance.AllRoleResPath)
        {
            bool isH = ResourcesLoader.Instance.IsHave("Animation", res);
            if (!isH)
            {
                ResourcesLoader.Instance.AddWaitLoadResource("Animation", 0, res, null, null);
                toLoad ++;
            }
        }
        if (toLoad > 0)
        {
            StartCoroutine(ResourcesLoader.Instance.LoadResource(this, Init, string.Empty));
        } else {
            Init();
        }
    }


    private void Init()
    {
          // The role list also acts as a built-once flag, so later enables skip rebuilding the
          // grid, while startGame mode still refreshes the displayed role every time.
          if (m_lRoles.Count < 1)
          {
              m_lRoles = Singleton<DataManager>.Instance.GetModels<ModelRole>((int)EDataModelID.Role);
              if(Stype == SuitType.shop)
              {
                    foreach(ModelRole m in m_lRoles)
                    {
                        CreateSuit(m, "suit");
                    }
                    ExpectRole();//期待角色
              } else {
              }
              var uiG = GridObj.GetComponent<UIGrid>();
              uiG.repositionNow = true;
          }
        if (Stype == SuitType.startGame)
        {
            SetSeleSuit();
        }
    }

    private GameObject CreateSuit(ModelRole model,string s)
    {
        GameObject suitIt = null;
        suitIt = CreateObj.Instance.CreateObjByString(GridObj.transform, "Prefabs/suit/"+s);
        suitIt.transform.localPosition = new Vector3(0, 0, 0);
        // SetAddRender goes only to shop entries. Every entry receives SetStartPlay (true in
        // startGame mode) and SetModel. The prefab must carry a UIDragScrollView, which is tied to
        // this object's UIScrollView.
        if(Stype == SuitType.shop)suitIt.SendMessage("SetAddRender", model, SendMessageOptions.DontRequireReceiver);
        bool isStart = Stype == SuitType.startGame ? true : false;
        suitIt.SendMessage("SetStartPlay", isStart, SendMessageOptions.DontRequireReceiver);
        suitIt.SendMessage("SetModel", model, SendMessageOptions.DontRequireReceiver);
        UIDragScrollView uidra = suitIt.GetComponent<UIDragScrollView>();
        uidra.scrollView = this.gameObject.GetComponent<UIScrollView>();
        return suitIt;
    }
    //期待角色
    private GameObject ExpectRole()
    {
        GameObject suitIt = null;
        suitIt = CreateObj.Instance.CreateObjByString(GridObj.transform, "Prefabs/suit/suit1");
        suitIt.transform.localPosition = new Vector3(0, 0, 0);
        UIDragScrollView uidra = suitIt.GetComponent<UIDragScrollView>();
        uidra.scrollView = this.gameObject.GetComponent<UIScrollView>();
        return suitIt;
    }

    private void SetSeleRole(int roleId)
    {
        // The previous entry is destroyed at once, so only one displayed role exists under
        // GridObj. The model comes from RoleManager's current role id. The prefab needs a
        // BoxCollider; it is disabled along with the drag script, so the entry neither scrolls nor
        // takes clicks.
        Object.DestroyImmediate(m_gCurRole);
        ModelRole model = Singleton<DataManager>.Instance.GetModel<ModelRole>((int)EDataModelID.Role, RoleManager.Instance.CurRoleId);
        m_gCurRole = CreateSuit(model, "startSuit");
        var ui = m_gCurRole.GetComponent<UIDragScrollView>();
        if (ui != null)
        {
            ui.enabled = false;
        }
        m_gCurRole.GetComponent<BoxCollider>().enabled = false;
        

    }

    private void SetSeleStartSuit(ModelSuitProperty model)
    {
        m_mStartSuit = model;
        // The model is always stored but forwarded only while the panel is active;
        // OpenStartSuitInfo sends the stored model when the panel opens.
        if (Stype == SuitType.startGame)
        {
            if (StartSuitInfoObj)
            {
                if (StartSuitInfoObj.activeSelf)
                {
                    StartSuitInfoObj.SendMessage("SetSeleModel", m_mStartSuit, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

    }
    public void OpenStartSuitInfo()
    {
        PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.PANEL_DISACTIVE, 8);
        if (Stype == SuitType.startGame)
        {
            if (StartSuitInfoObj)
            {
                StartSuitInfoObj.SetActive(true);
                StartSuitInfoObj.SendMessage("SetSeleModel", m_mStartSuit, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
