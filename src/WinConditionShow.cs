/*
 * Shows an arrow icon and a remaining count for each win condition of the current level. Start
 * subscribes to MainGameManager.OnCheckDesItem, activates one child UITexture per condition,
 * places it at a fixed offset, gives it that condition's texture and records it by condition type.
 * It then fills the labels through TipDownNum. Labels and arrows are matched by position in the
 * enumeration order of m_lWinconditions, which Start and both TipDownNum overloads share.
 * OnDisable removes the subscription, and GetTf hands the stored arrow to other code.
 */
using UnityEngine;
using TalviNia;
using System.Collections.Generic;

public class WinConditionShow : MonoBehaviour {

    private static WinConditionShow instance;
    private int tipNum;
    private Transform uiTip;
    public UILabel[] showDownNumValue;
    private int nowValue;
    private int tipTotalNum;
    //玩家提示箭头
    public GameObject[] tip;
    private GameObject obj;

    //玩家提示起始位置偏移
    public Vector3[] offsets;

    //<int 关卡完成条件type,箭头的位置>
    private Dictionary<int, GameObject> conditionArrows = new Dictionary<int, GameObject>();
    public static WinConditionShow Instance {

        get {
            return instance;
        }
    }

    void Start() {
        instance = this;
        MainGameManager.OnCheckDesItem += new MainGameManager.dCheckDesItem(OnConditionCollected);
        int conditionNum = MainGameManager.instance.curLevelinfo.m_lWinconditions.Count;
        if (conditionNum > 0) {
            obj = this.gameObject;
            obj.SetActive(true);
            UITexture[] arrow = obj.GetComponentsInChildren<UITexture>();

            if (arrow == null) return;
            // Arrows sit 70 units apart along y 200, at x -100, -30, 40 and 110. With more than
            // four conditions, the offsets set in the inspector are kept.
            switch (conditionNum) {
                case 1:
                    offsets[0] = new Vector3(-100, 200, 0);
                    break;
                case 2:
                    offsets[0] = new Vector3(-100, 200, 0);
                    offsets[1] = new Vector3(-30, 200, 0);
                    break;
                case 3:
                    offsets[0] = new Vector3(-100, 200, 0);
                    offsets[1] = new Vector3(-30, 200, 0);
                    offsets[2] = new Vector3(40, 200, 0);
                    break;
                case 4:
                    offsets[0] = new Vector3(-100, 200, 0);
                    offsets[1] = new Vector3(-30, 200, 0);
                    offsets[2] = new Vector3(40, 200, 0);
                    offsets[3] = new Vector3(110, 200, 0);
                    break;
            }

            int count = 0;
            foreach (var item in MainGameManager.instance.curLevelinfo.m_lWinconditions) {
                int curType = (int)item.Key;
                // Relies on the children's UITexture order and on there being at least as many
                // textures and offsets as conditions.
                arrow[count].gameObject.SetActive(true);
                arrow[count].transform.localPosition = offsets[count];
                arrow[count].material = UITextureMgr.Instance.GetMatByTextureName(getTexNameByWinConditon(item.Key));
                conditionArrows.Add(curType, arrow[count].gameObject);
                count++;
            }
            TipDownNum();
        }
    }

    public string getTexNameByWinConditon(eLevelWinCondition con) {
        string texName = "error";
        switch (con) {
            case eLevelWinCondition.collect_c1:
            case eLevelWinCondition.collect_c2:
            case eLevelWinCondition.collect_c3:
            case eLevelWinCondition.collect_c4:
            case eLevelWinCondition.collect_c5:
            case eLevelWinCondition.collect_c6:
                // Maps each colour condition to every fourth eTextureName entry; an enum value of
                // 1 gives entry 0, and 2 gives entry 4.
                texName = MainGameManager.GetTexturePath((eTextureName)(((int)con - 1) * 4));
                break;
            case eLevelWinCondition.collect_Five:
                texName = MainGameManager.GetTexturePath(eTextureName.color_colorItem);
                break;
            case eLevelWinCondition.collect_gold:
                texName = MainGameManager.GetTexturePath(eTextureName.glod_item);
                break;
            case eLevelWinCondition.collect_ice:
                texName = MainGameManager.GetTexturePath(eTextureName.ice_block1);
                break;
            case eLevelWinCondition.collect_snow:
                texName = MainGameManager.GetTexturePath(eTextureName.snow_block1);
                break;
            default:
                break;
        }
        // Conditions not listed above keep "error"; it is only logged and still returned as the
        // texture name.
        if (texName.Equals("error")) {
            Debug.Log("Error to load tex name");
        }
        return texName;
    }

    void OnDisable() {

        // A new delegate over the same instance method compares equal, so this removes the one
        // added in Start.
        MainGameManager.OnCheckDesItem -= new MainGameManager.dCheckDesItem(OnConditionCollected);
    }


    private void OnConditionCollected(eLevelWinCondition cur, int value) {

        TipDownNum(cur, value);
    }


    /// <summary>
    /// Shows the goal minus the progress for each condition; a goal of 30 with 12 collected
    /// displays 18.
    /// </summary>
    public void TipDownNum() {
        int i = 0;
        foreach (KeyValuePair<eLevelWinCondition, LevelWinCondition> item in MainGameManager.instance.curLevelinfo.m_lWinconditions) {
            int CurVaule = MainGameManager.instance.curLevelinfo.m_lWinconditions[item.Key].mCurVelue;
            int WinValue = MainGameManager.instance.curLevelinfo.m_lWinconditions[item.Key].mWinValue;
            nowValue = WinValue - CurVaule;
            showDownNumValue[i].text = nowValue.ToString();
            i++;
        }
    }
    /// <summary>
    /// 当条件被收集时，减去他的值
    /// </summary>
    public void TipDownNum(eLevelWinCondition con, int value) {
        // The value is shown exactly as received, so the sender supplies the remaining count. A
        // condition that is not in the level leaves every label unchanged.
        int i = 0;
        foreach (KeyValuePair<eLevelWinCondition, LevelWinCondition> item in MainGameManager.instance.curLevelinfo.m_lWinconditions) {
            //判断当前item是否为要收集的物品
            if (item.Key == con) {
                showDownNumValue[i].text = value.ToString();
                break;
            }
            i++;
        }
    }

    /// <summary>
    /// 返回正确的tip
    /// </summary>
    public Transform GetTf(int conditionType) {
        GameObject go = null;
        // Returns null for a condition type that has no arrow.
        if (conditionArrows.TryGetValue(conditionType, out go)) {
            return go.transform;
        }
        return null;
    }

    void Update() {

    }

}
