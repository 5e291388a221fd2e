/*
 * Keeps the suit state of one role: every suit property the role's model lists, the subset the
 * player owns, the selected suit id and whether the role itself is owned. The constructor loads
 * the properties from DataManager and grants the first listed suit as owned and default. Purchases
 * read and write currency balances on PlayerPropMgr, then ask RoleManager to save. Ownership
 * round-trips through a "#"-separated string built by GetSaveDate and read back by SetSaveDate.
 */
using System.Collections.Generic;
using UnityEngine;
using ZendeLix;

public class RoleSuit  
{
    /// <summary>
    /// Suit properties keyed by suit ID, including suits the player does not own.
    /// </summary>
    private Dictionary<int, ModelSuitProperty> m_dAllSuit = new Dictionary<int, ModelSuitProperty>();
    /// <summary>
    /// Owned suit IDs in unlock order; AddASuit keeps out duplicates, and index 0 is the fallback
    /// in GetASuit.
    /// </summary>
    private List<int> m_lHaveSuit = new List<int>();
    public int SeleSuitId;
    private PlayerInfo package;
    private ModelRole m_ModelRole;
    /// <summary>
    /// -1 means no default yet; UnLockSuit fills it with the first suit unlocked in that case.
    /// </summary>
    public int DefaultSuit = -1;
    private int m_iHaveRole = 1;
    private int m_iCurSele;
    
    private Object mRoleObj;
    private string m_sRes;
    public RoleSuit(ModelRole model)
    {
        m_ModelRole = model;
        package = PlayerInfo.GetInstence();
        int i = 0;
        // A suit ID repeated in model.Suit is stored once. Only the first entry (i == 0) is
        // granted and made default, so an empty list leaves DefaultSuit at -1 and nothing owned.
        foreach (int it in model.Suit)
        {
            ModelSuitProperty service = ZendeLix.Singleton<DataManager>.Instance.GetModel<ModelSuitProperty>((int)EDataModelID.SuitProperty, it);
            if (!m_dAllSuit.ContainsKey(service.ID))
            {
                m_dAllSuit.Add(service.ID, service);
            }
            if (i == 0)
            {
                AddASuit(service.ID);
                DefaultSuit = service.ID;
            }
            i ++;
        }
        m_sRes = model.ResObj;
    }

    public List<int> RHaveSuit
    {
        get
        {
            return m_lHaveSuit;
        }
    }

    public bool HavePreson
    {
        get
        {
            return m_iHaveRole == 1;
        }
    }

    /// <summary>
    /// 取得当前皮肤属性
    /// </summary>
    public ModelSuitProperty CurProperty
    {
        get
        {
            // Reading this property has a side effect: an unowned SeleSuitId is first reset to
            // DefaultSuit. If DefaultSuit is -1, the lookup fails and null is returned.
            ModelSuitProperty property = null;
			if(!m_lHaveSuit.Contains(SeleSuitId)){
				SeleSuitId = DefaultSuit;
			}
            m_dAllSuit.TryGetValue(SeleSuitId, out property);
            return property;
        }
    }
    /// <summary>
    /// 是否拥有皮肤
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool ContainSuit(int id)
    {
        // Checks the configured suits, not ownership; HaveSuit answers whether the player owns the
        // id.
        return m_dAllSuit.ContainsKey(id);
    }

    

    public GameObject RoleObj()
    {
        return Object.Instantiate(RoleManager.Instance.RoleObj(m_sRes)) as GameObject;
    }
    public GameObject CurRoleObj()
    {
        // Unlike CurProperty there is no fallback, so an id missing from m_dAllSuit throws
        // KeyNotFoundException.
        string res = m_dAllSuit[SeleSuitId].ResObj;
        return Object.Instantiate(RoleManager.Instance.RoleObj(res)) as GameObject;
    }

    public GameObject RoleObj(string path)
    {
        GameObject obj;
       Object o = RoleManager.Instance.RoleObj(path);
        if(o != null){
           obj = Object.Instantiate(o) as GameObject;
        } else {
            obj = new GameObject();
        }
        return obj;
    }
    

    /// <summary>
    /// 兑换角色 英雄类型#皮肤类型
    /// </summary>
    /// <param name="code"></param>
    public void ExchangeCode(string code)
    {
        // Expects "role#suit". For example, "-1#4" unlocks suit 4 only and "0#-1" unlocks the role
        // only. A non-numeric field makes int.Parse throw, and a string without "#" fails on
        // arr[1].
        string[] arr = code.Split('#');
        int suitType = int.Parse(arr[0]);
        if (suitType != -1)
        {
            UnLockPerson();
        }
        int seleSuitType = int.Parse(arr[1]);
        if (seleSuitType != -1)
        {
            UnLockSuit(seleSuitType);
        }

    }
    public void UnLockPerson()
    {
        m_iHaveRole = 1;
    }
    public void UnLockSuit(int id)
    {
        if (DefaultSuit == -1)
        {
            DefaultSuit = id;
        }
        AddASuit(id);
    }


    /// <summary>
    /// CostType 0 pays with Silver and 1 with Gold; 2 and any other value return false without
    /// charging.
    /// </summary>
    public bool BuyPerson()
    {
        bool isBuy = false;
        int self = Singleton<PlayerPropMgr>.Instance.Gold; 
        switch (m_ModelRole.CostType)
        {
            case 0:
                self = Singleton<PlayerPropMgr>.Instance.Silver;
                isBuy = CostForRole(self);
                break;
            case 1:
                isBuy = CostForRole(self);
                break;
            case 2:
                //钻石无法购买
                break;
        }
        return isBuy;
    }

    /// <summary>
    /// Charges m_ModelRole.Money from the balance passed in and writes the rest back to the
    /// currency matching CostType. For example, Money 100 and a balance of 250 store 150, mark the
    /// role owned and save; a balance below Money changes nothing.
    /// </summary>
    private bool CostForRole(int money)
    {
        bool isBuy =false;
        if (money >= m_ModelRole.Money)
        {
            money -= m_ModelRole.Money;
            switch (m_ModelRole.CostType)
            {
                case 0:
                    Singleton<PlayerPropMgr>.Instance.Silver = money;
                    break;
                case 1:
                    Singleton<PlayerPropMgr>.Instance.Gold = money;
                    break;
            }
            m_iHaveRole = 1;
            Singleton<RoleManager>.Instance.SaveRole();
            isBuy = true;

        }
        return isBuy;
    }
    /// <summary>
    /// 购买皮肤
    /// </summary>
    /// <returns></returns>
    public bool BuyRole(int id)
    {
        ModelSuitProperty suit;
        // Cost runs only after the lookup succeeds, so an id not configured for this role fails
        // without charging.
        if( m_dAllSuit.TryGetValue(id,out suit) && Cost(suit))
        {
            AddASuit(id);
            Singleton<RoleManager>.Instance.SaveRole();
            return true;
        }
        return false;
    }

    public void SetCurSele(int sele)
    {
        m_iCurSele = sele;
    }

    /// <summary>
    /// 扣钱
    /// </summary>
    /// <param name="suit"></param>
    /// <returns></returns>
    private bool Cost(ModelSuitProperty suit)
    {
        // CostType 0 reads Gold and 1 reads Silver. Any other type keeps a balance of 0, so it
        // passes only when suit.Cost is 0 or less.
        int self = 0;
        switch (suit.CostType)
        {
            case 0:
                self = Singleton<PlayerPropMgr>.Instance.Gold; 
                break;
            case 1:
                self = Singleton<PlayerPropMgr>.Instance.Silver;
                break;
        }
        // Example: Gold 80 and Cost 50 give 30, which is written back. Gold 40 gives -10, so the
        // purchase fails and the balance is unchanged.
        int sheng = self - suit.Cost;
        if (sheng >= 0)
        {
            switch (suit.CostType)
            {
                case 0:
                    Singleton<PlayerPropMgr>.Instance.Gold = sheng;
                    break;
                case 1:
                    Singleton<PlayerPropMgr>.Instance.Silver = sheng;
                    break;
                case 3:
                    Debug.Log("----------- pay RMB");
                    break;
            }
            return true;
        }
        return false;
    }

    
    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {

    }
    /// <summary>
    /// 播放动画
    /// </summary>
    public void PlayAnim(GameObject m_gRoleObj,RoleManager.AniType ra)
    {
        

        Animator an = m_gRoleObj.GetComponentInChildren<Animator>();
        if (an != null)
        {
            string name = RoleManager.Instance.GetAniName(ra);
            an.Play(name);
        }
    }
    public void PlayAnim(GameObject m_gRoleObj, string name)
    {
        // Unlike the other overload, this one requires an Animator in the children.
        Animator an = m_gRoleObj.GetComponentInChildren<Animator>();
        an.Play(name);
    }
    private void AddASuit(int id)
    {
        if (!m_lHaveSuit.Contains(id))
        {
            m_lHaveSuit.Add(id);
        }
    }
    public bool HaveSeleSuit()
    {
        return HaveSuit(SeleSuitId);
    }
    public bool HaveSuit(int id)
    {
        return m_lHaveSuit.Contains(id);
    }
    /// <summary>
    /// A negative selection is treated as id 0. The selected id is kept only if it is both
    /// configured and owned; otherwise the first owned suit is returned. For example, SeleSuitId -1
    /// with no suit 0 configured yields m_lHaveSuit[0], and an empty owned list throws.
    /// </summary>
    public int GetASuit()
    {
        int d = SeleSuitId < 0 ? 0 : SeleSuitId; 
        ModelSuitProperty models;
        if (m_dAllSuit.TryGetValue(d, out models))
        {
            if (!m_lHaveSuit.Contains(models.ID))
            {
                d = m_lHaveSuit[0];
            }
        }else{
            d = m_lHaveSuit[0];
        }
        return d;
    }
    public void SetSeleSuitId(int id)
    {
        SeleSuitId = id;
    }
    /// <summary>
    /// 取得存盘数据
    /// </summary>
    public string GetSaveDate
    {
        get
        {
            // Example: role 2, owned, with suits [3, 5] gives "2#1#3-5-", with a trailing "-"
            // after the last id.
            string save = string.Empty;
            foreach (int it in m_lHaveSuit)
            {
                save += it + "-";
            }
            return m_ModelRole.ID + "#" + m_iHaveRole + "#" + save;
        }
    }
    /// <summary>
    /// 灌入数据
    /// </summary>
    /// <param name="data"></param>
    public void SetSaveDate(string data)
    {
        // Field 0 (the role id) is not read; field 1 sets ownership and field 2 lists suit ids.
        // The trailing "-" yields an empty piece, which is skipped. Loaded ids are added to the
        // list, so suits the constructor granted stay owned.
        string[] arr = data.Split('#');
        m_iHaveRole = int.Parse(arr[1]);

        string[] save = arr[2].Split('-');
        foreach (string s in save)
        {
            if (!string.IsNullOrEmpty(s))
            {
                AddASuit(int.Parse(s));
            }
        }
    }
}
