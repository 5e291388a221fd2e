/*
 * Builds a level's target description from its win conditions and shows it on a label.
 * SetLevelTasks puts the text from getLevelText on the description label and activates it.
 * getLevelText maps a win condition to a localized word ID through WordTool. GetModeItem looks up
 * an item model by ID in the data manager's item list.
 */
using UnityEngine;
using System.Collections.Generic;
using ZendeLix;
public class LevelTask : MonoBehaviour
{
    public UISprite Level_TargetIcon;
    public UILabel Label_TargetDescribe;
    public GameObject[] CollectFood;
    

    public string getLevelText(LevelDetail levelInfo)
    {
        LevelInfo info = levelInfo.mCureLevelInfo;

        // A level with no win conditions gets its own word instead of any condition text.
        if (info.m_lWinconditions.Count == 0)
        {
            return WordTool.Instance.GetWord(2507);
        }
        // Each handled case returns at once, so the result comes from the first key in enumeration
        // order that matches a case. An unhandled key falls through the switch and the loop moves
        // on to the next key.
        foreach (eLevelWinCondition type in info.m_lWinconditions.Keys)
        {
            switch (type)
            {
                // All six colour collection conditions share one description.
                case eLevelWinCondition.collect_c1:
                case eLevelWinCondition.collect_c2:
                case eLevelWinCondition.collect_c3:
                case eLevelWinCondition.collect_c4:
                case eLevelWinCondition.collect_c5:
                case eLevelWinCondition.collect_c6:
                    return WordTool.Instance.GetWord(2501);//:消除颜色总数达到
                case eLevelWinCondition.collect_ice:
                    return WordTool.Instance.GetWord(2502);//消除冰块数量达到
                case eLevelWinCondition.collect_snow:
                    return WordTool.Instance.GetWord(2503);//消除雪人数量达到
                case eLevelWinCondition.collect_gold:
                    return WordTool.Instance.GetWord(2504);//消除金铜杯数量达到
                case eLevelWinCondition.collect_HV:
                    return WordTool.Instance.GetWord(2505);//消除水晶球数量达到
                case eLevelWinCondition.collect_TL:
                    return WordTool.Instance.GetWord(2506);//消除陷阱数量达到
                case eLevelWinCondition.collect_Five:
                   
                    return WordTool.Instance.GetWord(2508);//至少消除 5 条冰封苔藓
             
            }



        }
        // Reached only when no key matches any handled case.
        return "task!";

    }

    public void SetLevelTasks(LevelDetail levelInfo)
    {
        Label_TargetDescribe.text = getLevelText(levelInfo);
        Label_TargetDescribe.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does a linear search of the item models loaded for DataType.ITEM and returns null when no ID
    /// matches.
    /// </summary>
    private ModelItem GetModeItem(int id)
    {
        List<ModelItem> items = Singleton<DataManager>.Instance.GetModels<ModelItem>((int)DataType.ITEM);
        foreach (var item in items)
        {
            if (item.ID == id)
            {
                return item;
            }
        }
        return null;
    }
}
