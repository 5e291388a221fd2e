/*
 * Shows a character costume for purchase. SetModelSuit must run before SetSeleRoleSuit, because
 * the role model is built from the suit's ResObj. SetModelSuit stores the suit, writes its cost,
 * and rebuilds the explanation labels. SetSeleRoleSuit replaces the displayed role with a new
 * model and plays its shop animation. The buy button moves to the shop background, and both
 * buttons close the panel.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 界面，购买人物套装界面。
/// </summary>
public class BuySuitUICtrl : MonoBehaviour {

    public GameObject RoleBackObj;		//底板
    public GameObject RoleObj;			//角色容器
    public GameObject BuyObj;			
    public GameObject ExpObj;			//说明文字
    public GameObject Fuzz1;
    public GameObject Fuzz2;
    public UILabel MoneyLbl;
    private RoleSuit rs;
    private ModelSuitProperty m_ModelSuit;	//人物套装数据
    private ModelRole m_ModelRole;
    public void BuyBtn() 
    {
        if (Application.loadedLevelName == "GameHall")
        {
            GameObject obj=FuzzyScript.instance.obj;
            // In the hall scene, the FuzzyScript object is moved to z 380 before the background
            // switches to the shop.
            obj.transform.localPosition = new Vector3(0, 0, 380);
        }
        FuzzyScript.instance.BgPosBuyGoldBetweenShop("shop");
        Close();
    }
    public void LookBtn()
    {
        Close();
    }

    public void Close()
    {
        Singleton<PlaySoundManager>.Instance.PlaySound(42, 8);
        this.gameObject.SetActive(false);

        if (Application.loadedLevelName == "GameHall")
        {
            if (FuzzyScript.instance != null)
            {
            }
        }
        else 
        {
        
        }
    }

    void SetModelSuit(ModelSuitProperty model) 
    {
        m_ModelSuit = model;
        MoneyLbl.text = model.Cost + "";
        SetExplain();
    }

    void SetSeleRoleSuit(RoleSuit role) 
    {
        rs = role;
        // The previous role object is destroyed immediately before the new one takes its place, so
        // only one model sits under the backboard.
        DestroyImmediate(RoleObj);
        RoleObj = GetRoleObj(rs.RoleObj(m_ModelSuit.ResObj));
        rs.PlayAnim(RoleObj,RoleManager.AniType.shangcheng);
    }
    
    GameObject GetRoleObj(GameObject gobj) 
    {
        // Scales the model to 0.7, 0.7, 0.5 and places it under RoleBackObj at a fixed local
        // offset.
        gobj.transform.localScale = new Vector3(0.7f,0.7f,0.5f);
        gobj.transform.parent = RoleBackObj.transform;
        gobj.transform.localPosition = new Vector3(-245f, -20f, 60f);
        return gobj;
    }

    void SetModelRole(ModelRole model) 
    {
        m_ModelRole = model;
    }

	// Use this for initialization
	void Start () 
    {
        GameHallSceneCtrl.IsFuzz(Fuzz1,Fuzz2);
	}

    void SetExplain()
    {
        // length counts the words after the first; an empty Word array gives -1 and skips the
        // rebuild.
        int length = m_ModelSuit.Word.Length - 1;
        if (length >= 0)
        {
            UILabel[] labels = ExpObj.GetComponentsInChildren<UILabel>();
            // Every label except the first is destroyed, so ExpObj must contain at least one
            // UILabel to serve as the template.
            for (int i = labels.Length - 1; i > 0; i--)
            {
                DestroyImmediate(labels[i].gameObject);
            }
            UILabel label0 = labels[0];
            label0.text = Singleton<WordTool>.Instance.GetWord(m_ModelSuit.Word[0]);
            label0.fontSize = 25;
            label0.MakePixelPerfect();

            GameObject obj = label0.gameObject;
            // Clones the template once for each remaining word; for example, 3 words give length
            // 2, so label0 shows Word[0] and two clones show Word[1] and Word[2].
            for (int i = 0; i < length; i++)
            {
                GameObject gobj = Singleton<CreateObj>.Instance.CreateObject(obj.transform.parent, obj);
                gobj.transform.localPosition = Vector3.zero;
                UILabel label = gobj.GetComponent<UILabel>();
                label.text = Singleton<WordTool>.Instance.GetWord(m_ModelSuit.Word[i + 1]);
                label.fontSize = 25;
                label.MakePixelPerfect();
            }

            UIGrid grid = ExpObj.GetComponent<UIGrid>();
            // Asks the grid to lay out the rebuilt labels again.
            grid.repositionNow = true;
        }
    }
}
