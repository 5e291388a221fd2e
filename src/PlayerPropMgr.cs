/*
 * Keeps the player's money and shop items. Gold and silver are clamped at zero, announced through
 * OnRefreshMoney and saved to PlayerPrefs on each set. Items live in two maps split by EPropType:
 * one keyed by item type and item value holding count lists, one keyed by item type holding
 * totals. The constructor makes three buckets in each, seeds GAME with every shop item at zero,
 * then loads saved data. Buying runs AddPropItem, ChangePropItem, ImmediatelyUse; using runs
 * UseProp, UsePropItem. Only the GAME bucket is saved, and ClearTempProp empties the other two.
 */
using UnityEngine;
using System.Collections.Generic;
using ZendeLix;

public class PlayerPropMgr : Singleton<PlayerPropMgr>
{

    /// <summary>
    /// PlayerPrefs keys for the item map, the item totals and the money.
    /// </summary>
    public string JSPropType = "JSPropType";
    public string JSPropItem = "JSPropItem";
    public string JSMoney = "JSMoney";

    /// <summary>
    /// Init runs in the constructor, so DataManager's shop tables must be loaded before this object
    /// is built.
    /// </summary>
    public PlayerPropMgr()
    {
        Init();
    }

    public delegate void RefreshMoney(int gole, int silver);

    public event RefreshMoney OnRefreshMoney;
    /// <summary>
    /// Kept as SafeInteger and converted to and from int by the property.
    /// </summary>
    private SafeInteger m_iGold = 0;

    public int Gold
    {
        get
        {
            return m_iGold;
        }
        // The value is the new total, not a delta: Gold += 5 from 10 stores 15, while Gold -= 20
        // from 10 stores 0 after the clamp. Listeners then get both balances and money is saved.
        set
        {
            Debug.Log("cur gold : " + m_iGold + "   add : " + value);
            m_iGold = value;
            if (m_iGold < 0) m_iGold = 0;
            if (OnRefreshMoney != null) OnRefreshMoney(m_iGold, Silver);

            SaveMoney();
        }
    }

    private SafeInteger m_iSilver = 0;

    public int Silver
    {

        get { return m_iSilver; }
        // Same rules as Gold: clamp at 0, notify with both balances, save.
        set
        {
            Debug.Log("cur silver : " + m_iSilver + "   add : " + value);
            m_iSilver = value;
            if (m_iSilver < 0) m_iSilver = 0;
            if (OnRefreshMoney != null) OnRefreshMoney(Gold, m_iSilver);
            SaveMoney();
        }
    }

    public void AddPropItem(int id, EPropType ept)
    {
        AddPropItem(id, 1, ept);
    }

    /// <summary>
    /// UseProp falls back by lowering the numeric value, so the order here sets the search: ROLE
    /// (2), STARTGAME (1), GAME (0).
    /// </summary>
    public enum EPropType
    {
        GAME = 0,
        STARTGAME,
        ROLE,
    }

    /// <summary>
    /// ImmediatelyUse compares these values with ItemType from the shop item type table, so they
    /// follow that table's numbering.
    /// </summary>
    public enum EItemType
    {
        SILVER = 0,
        GOLD,
        PHYSICAL,
        STEP,
        HAMMER,
        REFRESH,
        CHANGE,
        MAGIC,
        SPECIAL_EFFECTS,
        SUIT
    }

    public void AddPropItem(int id, int num, EPropType ept)
    {
        // The shop ID gives the shop item, whose Pproperty gives the type row; ItemType is the
        // inner map key and ItemValue the value key.
        ModelShopItem msi = DataManager.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, id);
        ModelShopItemType msit = DataManager.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE, msi.Pproperty);
        int itype = msit.ItemType;

        Dictionary<int, Dictionary<int, List<int>>> dp = null;
        Dictionary<int, int> di = null;
        // Init adds every EPropType to both maps, so these lookups find a bucket.
        m_dAllPropType.TryGetValue(ept, out dp);
        m_dAllPropItem.TryGetValue(ept, out di);
        ChangePropItem(dp, di, num, itype, msit.ItemValue, true);
    }

    public bool UseProp(EItemType et, int pv, EPropType ep, bool toUsePackage)
    {
        int monitor_pType = (int)et;
        bool res = false;
        //先在临时道具列表中寻找道具：

        res = UsePropItem(m_dAllPropType[ep], m_dAllPropItem[ep], monitor_pType, pv);
        //如果文档中没找到并且要使用包中道具：装备  
        if (toUsePackage && !res)
        {

            // If nothing was found and package use is allowed, the search moves one bucket lower:
            // UseProp(HAMMER, v, ROLE, true) tries ROLE, then STARTGAME, then GAME, and stops
            // after GAME (0).
            int epi = (int)ep;

            if (epi != 0)
            {
                epi--;
                EPropType neptype = (EPropType)epi;
                res = UseProp(et, pv, neptype, toUsePackage);
            }
        }
        return res;
    }

    private bool UsePropItem(Dictionary<int, Dictionary<int, List<int>>> mdp, Dictionary<int, int> di, int pType, int pv)
    {
        Dictionary<int, List<int>> dempkv;
        // Takes one from the first positive count in the list for this type and value, saves and
        // returns true. It returns false when the type, the value or a positive count is missing;
        // the totals map is not touched here.
        if (mdp.TryGetValue(pType, out dempkv))
        {
            List<int> templi;
            if (dempkv.TryGetValue(pv, out templi))
            {
                for (int i = 0; i < templi.Count; i++)
                {
                    if (templi[i] < 1) continue;
                    templi[i]--;
                    SaveData();
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// When adding, the type total is raised or created with num, ImmediatelyUse applies any
    /// instant effect, and num is added to the value entry. When removing, one is taken from a
    /// positive total. AddPropItem calls this with isAdd true.
    /// </summary>
    private void ChangePropItem(Dictionary<int, Dictionary<int, List<int>>> dp, Dictionary<int, int> di, int num, int itype, int itv, bool isAdd)
    {
        int nums = num;
        if (di.ContainsKey(itype))
        {
            if (isAdd)
            {
                di[itype] += nums;
                ImmediatelyUse(itype, num, itv);
            }
            else if (di[itype] > 0)
            {
                di[itype]--;
            }
        }
        else
        {
            di.Add(itype, nums);
            ImmediatelyUse(itype, num, itv);
        }
        if (isAdd)
        {
            //向文档中增加效果，已处理
            Add(dp, itype, itv, num);
        }
        // Runs after any change, though SaveData writes only the GAME bucket.
        SaveData();
    }

    /// <summary>
    /// 商店里购买的物品如果是立即消耗型的，可以在这里处理...
    /// </summary>
    private void ImmediatelyUse(int itype,int num,int itv)
    {
        int nums = num;
        // Silver and gold go through the properties. Buying 3 silver raises Silver by 3, notifies
        // listeners and saves money, and the item maps record the 3 as well. Suits unlock through
        // RoleManager with the item value.
        if ((EItemType)itype == EItemType.SILVER)
        {
            Silver += nums;
        }
        else if ((EItemType)itype == EItemType.GOLD)
        {
            Gold += nums;
        }else if ((EItemType)itype == EItemType.SUIT)
        {
            //其实是套装就是道具....狗日的
            RoleManager.Instance.UnLockSuit(itv);
        }

    }

    private void Init()
    {

        // All three buckets exist from the start, so later indexing by any EPropType finds one.
        m_dAllPropType.Add(EPropType.GAME, new Dictionary<int, Dictionary<int, List<int>>>());
        m_dAllPropType.Add(EPropType.ROLE, new Dictionary<int, Dictionary<int, List<int>>>());
        m_dAllPropType.Add(EPropType.STARTGAME, new Dictionary<int, Dictionary<int, List<int>>>());
        m_dAllPropItem.Add(EPropType.GAME, new Dictionary<int, int>());
        m_dAllPropItem.Add(EPropType.ROLE, new Dictionary<int, int>());
        m_dAllPropItem.Add(EPropType.STARTGAME, new Dictionary<int, int>());

        List<ModelShopItem> shopList = DataManager.Instance.GetModels<ModelShopItem>((int)tableID.TAB_SHOPITEM);

        foreach (ModelShopItem msi in shopList)
        {
            ModelShopItemType msit = DataManager.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE, msi.Pproperty);
            // Seeds GAME with a zero count for each shop item's type and value, so unowned items
            // count 0 instead of missing.
            Add(m_dAllPropType[EPropType.GAME], msit.ItemType, msit.ItemValue, 0);
        }
        // Saved data is loaded after seeding, and money is read last.
        GetData();
        GetMoneyData();
    }

    private void Add(Dictionary<int, Dictionary<int, List<int>>> dp, int itype, int itv, int num)
    {
        Dictionary<int, List<int>> pdi;
        List<int> li;

        // Add raises only list index 0. An existing value entry gets num added there, and a new
        // one starts as the one-item list [num].
        if (dp.TryGetValue(itype, out pdi))
        {
            if (pdi.TryGetValue(itv, out li))
            {
                li[0] += num;
            }
            else
            {
                li = new List<int>();
                li.Add(num);
                pdi.Add(itv, li);
            }
        }
        else
        {
            pdi = new Dictionary<int, List<int>>();
            li = new List<int>();
            li.Add(num);
            pdi.Add(itv, li);
            dp.Add(itype, pdi);
        }
    }
    /// <summary>
    /// Bucket, then item type, then item value, then count list. Seeds and purchases use one slot;
    /// loaded lists keep whatever length was saved.
    /// </summary>
    Dictionary<EPropType, Dictionary<int, Dictionary<int, List<int>>>> m_dAllPropType = new Dictionary<EPropType, Dictionary<int, Dictionary<int, List<int>>>>();
    /// <summary>
    /// Bucket, then item type, then the total bought.
    /// </summary>
    Dictionary<EPropType, Dictionary<int, int>> m_dAllPropItem = new Dictionary<EPropType, Dictionary<int, int>>();

    public const int PHYSICAL = 0;

    /// <summary>
    /// Both balances are stored as one JSON string under JSMoney.
    /// </summary>
    private void SaveMoney()
    {
        JMoney jm = new JMoney();
        jm.gold = m_iGold;
        jm.silver = m_iSilver;

        string res = jm.SaveJson();
        PlayerPrefs.SetString(JSMoney, res);
    }


    private void GetMoneyData()
    {

        // The fields are set directly, so loading does not clamp, does not fire OnRefreshMoney and
        // does not save again. With no saved key both stay 0.
        if (PlayerPrefs.HasKey(JSMoney))
        {
            string res = PlayerPrefs.GetString(JSMoney);
            JMoney jm = new JMoney();
            jm.LoadJson(res);
            m_iGold = jm.gold;
            m_iSilver = jm.silver;
        }
    }

    public Dictionary<int, List<int>> AllItemType(EItemType et)
    {
        int type = (int)et;
        // Merges all buckets per item value by joining lists: GAME [2] and ROLE [1] for value 5
        // give {5: [2, 1]}. The first list is copied, so changing the result leaves the stored
        // lists alone.
        Dictionary<int, List<int>> res = new Dictionary<int, List<int>>();
        foreach (KeyValuePair<EPropType, Dictionary<int, Dictionary<int, List<int>>>> pair in m_dAllPropType)
        {
            Dictionary<int, List<int>> t;
            if (pair.Value.TryGetValue(type, out t))
            {
                foreach (KeyValuePair<int, List<int>> i in t)
                {
                    if (res.ContainsKey(i.Key))
                    {
                        res[i.Key].AddRange(i.Value);
                    }
                    else
                    {
                        res.Add(i.Key, new List<int>(i.Value));
                    }
                }
            }
        }
        return res;
    }
    //得到多种力类型的数量
    public Dictionary<int, int> PropItemCount(EItemType et)
    {
        // Same merge but summed: GAME [2] and ROLE [1] for value 5 give {5: 3}.
        int type = (int)et;
        Dictionary<int, int> res = new Dictionary<int, int>();
        foreach (KeyValuePair<EPropType, Dictionary<int, Dictionary<int, List<int>>>> pair in m_dAllPropType)
        {
            PropOneItemCount(ref res, type, pair.Value, pair.Key);
        }
        return res;
    }
   

    //等到一个专类型的数量 
    private Dictionary<int, int> PropOneItemCount(ref Dictionary<int, int> dc, int t, Dictionary<int, Dictionary<int, List<int>>> dp, EPropType ep)
    {
        Dictionary<int, List<int>> pdi;
        // Adds each value's list sum into dc, which is filled in place through ref and also
        // returned.
        if (dp.TryGetValue(t, out pdi))
        {
            foreach (KeyValuePair<int, List<int>> p in pdi)
            {
                int temp = 0;
                foreach (int i in p.Value)
                {
                    temp += i;
                }
                if (dc.ContainsKey(p.Key))
                {
                    dc[p.Key] += temp;
                }
                else
                {
                    dc.Add(p.Key, temp);
                }
            }
        }
        return dc;
    }

    public int GetPropTypeCount(EItemType et, EPropType ept, int it)
    {
        int type = (int)et;
        Dictionary<int, int> res = new Dictionary<int, int>();
        // Counts one bucket only; TryGetValue leaves count at 0 for a value that is not present.
        PropOneItemCount(ref res, type, m_dAllPropType[ept], ept);
        int count = 0;
        if (res.TryGetValue(it, out count))
        {

        }
        return count;
    }

    public int GetPropTypeCount(EItemType et, int t)
    {

        // Totals over all three buckets.
        Dictionary<int, int> res = PropItemCount(et);
        int count = 0;
        if (res.TryGetValue(t, out count))
        {

        }
        return count;
    }

    public void SaveData()
    {
        JPlayerProp samePlayerProp = new JPlayerProp();
        // Writes only the GAME bucket: one record per item type holding its value keys and count
        // arrays, then the type totals as id/count pairs, each under its own key. ROLE and
        // STARTGAME are not written.
        samePlayerProp.prop = new JPlayerPropItem[m_dAllPropType[EPropType.GAME].Count];
        int prop = 0;
        foreach (KeyValuePair<int, Dictionary<int, List<int>>> pair in m_dAllPropType[EPropType.GAME])
        {
            JPlayerPropItem jpp = new JPlayerPropItem();

            jpp.pt = pair.Key;
            jpp.jpt = new JPropItemType[pair.Value.Count];

            int jpro = 0;
            foreach (KeyValuePair<int, List<int>> pair1 in pair.Value)
            {
                JPropItemType jpt = new JPropItemType();
                jpt.pv = pair1.Key;
                jpt.id = pair1.Value.ToArray();
                jpp.jpt[jpro] = jpt;
                jpro++;
            }

            samePlayerProp.prop[prop] = jpp;

            prop++;
        }

        string jsonData = samePlayerProp.SaveJson();
        PlayerPrefs.SetString(JSPropType, jsonData);

        JPropItem jpi = new JPropItem();
        jpi.items = new JPropItemCount[m_dAllPropItem[EPropType.GAME].Count];
        int jpitemcount = 0;
        foreach (KeyValuePair<int, int> pair in m_dAllPropItem[EPropType.GAME])
        {
            JPropItemCount jic = new JPropItemCount();
            jic.id = pair.Key;
            jic.count = pair.Value;
            jpi.items[jpitemcount] = jic;
            jpitemcount++;
        }
        jsonData = jpi.SaveJson();
        PlayerPrefs.SetString(JSPropItem, jsonData);
    }

    public void GetData()
    {
        LoadProp();
        LoadPropItem();
    }

    private void LoadProp()
    {
        // Each saved item type replaces that type's whole value map in GAME, so seeded zeros
        // survive only for types missing from the save.
        if (PlayerPrefs.HasKey(JSPropType))
        {
            string res = PlayerPrefs.GetString(JSPropType);
            JPlayerProp opp = new JPlayerProp();
            opp.LoadJson(res);
            foreach (JPlayerPropItem jppi in opp.prop)
            {
                Dictionary<int, List<int>> dt = new Dictionary<int, List<int>>();
                foreach (JPropItemType jppiit in jppi.jpt)
                {
                    List<int> li = new List<int>(jppiit.id);
                    dt.Add(jppiit.pv, li);
                }
                m_dAllPropType[EPropType.GAME][jppi.pt] = dt;
            }
        }
    }

    private void LoadPropItem()
    {
        // Saved totals overwrite the in-memory ones per type rather than adding to them.
        if (PlayerPrefs.HasKey(JSPropItem))
        {
            string res = PlayerPrefs.GetString(JSPropItem);
            JPropItem jpi = new JPropItem();
            jpi.LoadJson(res);
            foreach (JPropItemCount jpc in jpi.items)
            {
                this.m_dAllPropItem[EPropType.GAME][jpc.id] = jpc.count;
            }
        }
    }

    /// <summary>
    /// Empties the ROLE and STARTGAME contents but keeps their bucket keys, so indexing by those
    /// types still works; GAME is kept.
    /// </summary>
    public void ClearTempProp()
    {
        m_dAllPropItem[EPropType.ROLE].Clear();
        m_dAllPropItem[EPropType.STARTGAME].Clear();
        m_dAllPropType[EPropType.ROLE].Clear();
        m_dAllPropType[EPropType.STARTGAME].Clear();
    }

    //根据商品的ID 得到道具的数量.
    public int GetCount(int rewardID)
    {
        // Resolves a shop ID to its type and value as AddPropItem does, and counts only the GAME
        // bucket.
        ModelShopItem msi = DataManager.Instance.GetModel<ModelShopItem>((int)tableID.TAB_SHOPITEM, rewardID);
        ModelShopItemType msit = DataManager.Instance.GetModel<ModelShopItemType>((int)tableID.TAB_SHOPITEMTYPE, msi.Pproperty);
        int thecount = GetPropTypeCount((EItemType)msit.ItemType, EPropType.GAME, msit.ItemValue);
        return thecount;
    }
}
