/*
 * Controls one suit entry: a buy button that reflects ownership in its RoleSuit, a purchase flow
 * through a shared buy panel, and selection of the suit. Both buying and selecting first make sure
 * the suit's "Animation" resource is loaded, continuing in a loader callback when it is not. A
 * purchase goes through RoleSuit.BuyRole and rebuilds the button; selecting records the id with
 * SetSeleSuitId and forwards the model to m_gSuit.
 */
using UnityEngine;
using ZendeLix;

public class SuitItem : MonoBehaviour
{
    public UISprite SuitUsp;
    public GameObject SeleObj;
    public static GameObject BuySuitUIObj;
    private GameObject m_gSuit;
    public ModelSuitProperty m_Model;
    private ModelRole m_ModelRole;
    public RoleSuit rs;

    /// <summary>
    /// Holds the most recently started item, since every Start overwrites it.
    /// </summary>
    private static SuitItem instance;
    public static SuitItem _instance
    {
        get
        {
            return instance;
        }
    }
    void Start()
    {
        // rs and m_Model must be set before Start, because GetBuyBtn reads both.
        instance = this;
        GetBuyBtn();
    }

    void Update()
    {

    }

    private void SetSuitObj(GameObject obj)
    {
        m_gSuit = obj;
    }
    private GameObject m_gBuyBtn;

    /// <summary>
    /// Prefab suffix 1 means owned, 0 buyable and 3 an unowned CostType 2 suit; only suffix 0 gets
    /// a click handler. The old button is destroyed first, so a refresh after buying replaces it.
    /// </summary>
    private void GetBuyBtn()
    {
        if (m_gBuyBtn)
        {
            Object.DestroyImmediate(m_gBuyBtn);
        }
        bool isBuy = rs.HaveSuit(m_Model.ID);
        int type = isBuy ? 1 : 0;
        if (m_Model.CostType == 2 && !isBuy)
        {
            type = 3;
        }
        m_gBuyBtn = CreateObj.Instance.CreateObjByString(transform, "Prefabs/suit/suitItemBtn" + type);
        if (!isBuy && type != 3)
        {
            UIEventListener.Get(m_gBuyBtn).onClick = OpenBuyUI;
        }
        m_gBuyBtn.transform.localPosition = new Vector3(0f, -75, 0);
    }
    /// <summary>
    /// 设置皮肤
    /// </summary>
    /// <param name="id"></param>
    private void SetSuitProperty(int id)
    {
        m_Model = Singleton<DataManager>.Instance.GetModel<ModelSuitProperty>((int)EDataModelID.SuitProperty, id);
        UITexture icon = this.gameObject.GetComponentInChildren<UITexture>();
        icon.mainTexture = Singleton<UITextureMgr>.Instance.GetTexture(m_Model.SuitIcon);
        icon.MakePixelPerfect();
        m_bClick = false;
    }
    private void SetModelRole(int id)
    {
        Singleton<RoleManager>.Instance.RoleSuits.TryGetValue(id,out rs);
    }
    private void OpenBuyUI(GameObject o)
    {
        // CostType 2 suits cannot be bought here, so the button shows its tip instead.
        if (m_Model.CostType == 2)
        {
            m_gBuyBtn.SendMessage("WordTip", SendMessageOptions.DontRequireReceiver);
            return;
        }
        bool isH = ResourcesLoader.Instance.IsHave("Animation", m_Model.ResObj);
        if (!isH)
        {
            LoadNewSuit(OpenBuyUI2);
        }
        else
        {
            // The argument is not read, so an empty ResourceObject is passed when the resource is
            // already present.
            ResourceObject res = new ResourceObject();
            OpenBuyUI2(res);
        }

    }

    private void OpenBuyUI2(ResourceObject res)
    {
        PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.PANEL_DISACTIVE, 8);
        // The buy panel comes from GameHallAgain inside GameScene and from GameHallSceneCtrl
        // elsewhere.
        if (Application.loadedLevelName.Equals("GameScene"))
        {
            FuzzyScript.instance.BuySuit();
            BuySuitUIObj = GameHallAgain.BuySuitUIObj;
        }
        else
        {   
            FuzzyScript.instance.obj.transform.localPosition=new Vector3(0,0,150f);
            FuzzyScript.instance.BuySuit();
            BuySuitUIObj = GameHallSceneCtrl.Instance.BuySuitUIObj;
        }
        BuySuitUIObj.SetActive(true);
        BuySuitUIObj.SendMessage("SetModelSuit", m_Model, SendMessageOptions.DontRequireReceiver);
        BuySuitUIObj.SendMessage("SetSeleRoleSuit", rs, SendMessageOptions.DontRequireReceiver);
        BuySuitUICtrl buyUI = BuySuitUIObj.GetComponent<BuySuitUICtrl>();
        
        // Assigning onClick replaces any earlier handler, so the shared buy button acts on
        // whichever item opened the panel last.
        UIEventListener.Get(buyUI.BuyObj).onClick = BuyBtn;
    }

    public void OpenBuyUITow()
    {
        GameHallSceneCtrl.Instance.LoadBuySuitUITow().SendMessage("SetSuit", m_Model, SendMessageOptions.DontRequireReceiver);
        GameHallSceneCtrl.Instance.LoadBuySuitUITow().SendMessage("SetSeleRoleSuit", rs, SendMessageOptions.DontRequireReceiver);
    }


    private void BuyBtn(GameObject obj)
    {
        PlaySoundManager.Instance.PlaySound(EPlaySoundTypes.PANEL_DISACTIVE, 8);
        // On success the button is rebuilt in its owned form; on failure nothing is charged and
        // the fail view opens.
        if (rs.BuyRole(m_Model.ID))
        {
            Debug.Log("buy suit success cost : " + m_Model.Cost);
            GetBuyBtn();
            GameHallSceneCtrl.Instance.PaySuccess();

        }
        else
        {
            BuyResultCtrl.Instacne.OpenFail();
            Debug.Log("no money buy suit : " + m_Model.Cost);
        }
    }
    /// <summary>
    /// 选中皮肤 动作有影响
    /// </summary>
    public void SeleSuit()
    {
        // The dialog under the level panel is told first; the FuzzyScript Again panel is used only
        // when no level panel exists.
        GameObject obj = GameHallSceneCtrl.Instance.m_gLevelRead;
        if(obj){
            Transform tran = obj.transform.FindChild("Dialog-Wondows");
            if (tran != null)
            {
                tran.gameObject.SendMessage("RoleCloth", gameObject, SendMessageOptions.DontRequireReceiver);
            }
        }else{
            GameObject again=FuzzyScript.instance.Again;
            if(again){
                Transform tran = again.transform.FindChild("Dialog-Wondows");
                if (tran != null)
                {
                    tran.gameObject.SendMessage("RoleCloth", gameObject, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        
        bool isH = ResourcesLoader.Instance.IsHave("Animation", m_Model.ResObj);
        if (!isH)
        {
            LoadNewSuit(LoadSeleSuit);
        }
        else
        {
            // If the loader reports the resource but has no entry or no loaded object, selection
            // stops without changing anything.
            ResourceObject res = ResourcesLoader.Instance.GetResourceOfAssetPath(m_Model.ResObj);
            if (res == null)
            {
                return;
            }
            if (res.ResObject == null)
            {
                return;
            }
            res = new ResourceObject();
            LoadSeleSuit(res);
        }

    }
    /// <summary>
    /// SeleSuit uses this callback, so a user selection always plays the suit sound; LoadSeleSuit2
    /// uses the flag stored by SetSeleSuit.
    /// </summary>
    private void LoadSeleSuit(ResourceObject res)
    {
        SetSeleSuit2(true);
    }
    private void LoadSeleSuit2(ResourceObject res)
    {
       SetSeleSuit2(m_bStartPlay);
    }

    bool m_bClick = false;
    bool m_bStartPlay = false;
    private void SetSeleSuit(bool p)
    {
        // Kept in a field because the load callback may run after this method returns.
        m_bStartPlay = p;
        bool isH = ResourcesLoader.Instance.IsHave("Animation", m_Model.ResObj);
        if (!isH)
        {
            LoadNewSuit(LoadSeleSuit2);
        }
        else
        {
            ResourceObject res = new ResourceObject();
            LoadSeleSuit2(res);
        }
        
    }
    private void LoadNewSuit(ResourcesLoader.LoadSuccessHandler loadSuccess)
    {
        ResourcesLoader.Instance.AddWaitLoadResource(SoundManager.Instance, "Animation", 0, m_Model.ResObj, null, loadSuccess);
    }
    /// <summary>
    /// 设置选中皮肤
    /// </summary>
    private void SetSeleSuit2(bool p)
    {
        // The sound id is the first entry of m_Model.Sound, or 0 when the array is null or empty.
        int sound = 0;
        if (m_Model.Sound != null)
        {
            if (m_Model.Sound.Length > 0)
            {
                sound = m_Model.Sound[0];
            }
        }
        if(p)
        {
            PlaySoundManager.Instance.PlaySound(sound, 8);
        }
        // m_gSuit must be set, since both messages go to it.
        rs.SetSeleSuitId(m_Model.ID);
        m_gSuit.SendMessage("SetShowSuit", m_Model, SendMessageOptions.DontRequireReceiver);
        m_gSuit.SendMessage("SetSeleObj", gameObject, SendMessageOptions.DontRequireReceiver);
        OpenSeleSuitObj();
    }

    private void OpenSeleSuitObj()
    {
        SeleObj.SetActive(true);
    }
    private void CloseSeleSuitObj()
    {
        SeleObj.SetActive(false);
    }

}
