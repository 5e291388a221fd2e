/*
 * Shows a confirm popup for buying a whole character suit. On Start it blurs the background, shows
 * a fixed text entry, and shows the currency icon and price of the suit held by the RoleItem
 * singleton. Confirming passes the purchase to the RoleItem found under the main camera, and both
 * buttons destroy the popup.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面（小界面）购买整套人物套装。
/// </summary>
public class BuyRole : MonoBehaviour {
    public UILabel GoldNum; 	//显示数值
    public UISprite GoldSprite;
    public GameObject Parent;
    public GameObject RoleObj;//角色容器
    public GameObject BuyRoLe;
    public GameObject RoleBackObj;	//角色底板
    public GameObject Fuzz1;
    public GameObject Fuzz2;
    public UILabel TextLabel;
    private RoleItem Role;
    private ModelSuitProperty m_ModelSuit;	//人物套装数据
    private ModelWords word;
    private RoleSuit rs;
	// Use this for initialization
	void Start () {
        SetRole();
	}
	
	// Update is called once per frame
	void Update () {
	}
    //点击确定购买的按钮
    public void OKBtn() 
    {
        // The RoleItem is looked up among the main camera's children each time, not taken from
        // RoleItem.Instance as in SetRole.
        Role = Camera.main.gameObject.GetComponentInChildren<RoleItem>();
        Role.buyRole();
        Destroy(gameObject);
        
    }


    public void SetRole()
    {
        GameHallSceneCtrl.IsFuzz(Fuzz1, Fuzz2);
        word = DataManager.Instance.GetModel<ModelWords>(ModelID.EnumWords, 2527);
        TextLabel.text = word.Chinese;
        // CostType 0 gets one icon, while 1 and 3 share the other icon. Any other value keeps the
        // sprite set on the prefab.
        if (RoleItem.Instance.mModel.CostType == 0)
        {
            GoldSprite.GetComponent<UISprite>().spriteName = "zjm_icon_03";
        }
        else if (RoleItem.Instance.mModel.CostType == 1)
        {
            GoldSprite.GetComponent<UISprite>().spriteName = "gmtl_icon_03";
        }
        else if (RoleItem.Instance.mModel.CostType == 3)
        {
            GoldSprite.GetComponent<UISprite>().spriteName = "gmtl_icon_03";
        }
        // Concatenating with an empty string turns the numeric price into label text, e.g. 500
        // becomes "500".
        GoldNum.text = RoleItem.Instance.mModel.Money+ "";
    }

    void SetSuit(ModelSuitProperty model)
    {
        m_ModelSuit = model;
    }

    void SetSeleRoleSuit(RoleSuit role)
    {
        rs = role;
        // The old model is destroyed at once, before the new one is parented. This needs
        // m_ModelSuit to be set by SetSuit first, because its ResObj is read here.
        DestroyImmediate(RoleObj);
        RoleObj = GetRoleObj(rs.RoleObj(m_ModelSuit.ResObj));
        rs.PlayAnim(RoleObj,RoleManager.AniType.shangcheng);
    }

    GameObject GetRoleObj(GameObject gobj)
    {
        // Fixed scale and local position place the model inside Parent's frame, so they depend on
        // that container's layout.
        gobj.transform.localScale = new Vector3(0.7f, 0.7f, 0.5f);
        gobj.transform.parent = Parent.transform;
        gobj.transform.localPosition = new Vector3(-245f, -20f, 60f);
        return gobj;
    }
    //关闭按钮
    public void CloseBtn()
    {
        Singleton<PlaySoundManager>.Instance.PlaySound(42, 8);
        if (Application.loadedLevelName == "GameHall")
        {
            if (FuzzyScript.instance != null)
            {

            }
        }
        else
        {

        }
        Destroy(gameObject);
    }
}
