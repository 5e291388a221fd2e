/*
 * Positions the collection target group and looks up item models by ID. In Init, index is always 1
 * when it is checked, so the parent of the first target item moves to (-43, -35). The level info
 * and details it reads do not affect that result.
 */
using UnityEngine;
using System.Collections.Generic;

using ZendeLix;

public class UIGameInTarget : MonoBehaviour
{

    public GameObject[] target_ITEM;

    private int mElemNum_1;

    private int mElemNum_2;

    private int mElemNum_3;

    public void Init()
    {
        PlayerPlayLevelInfo info = PlayerInfo.GetInstence().CurLevelInfo;
        LevelDetail detial = MainPaperController.instance.GetCurLevelDetial();

        int index = 0;

        //用于将目标调整至屏幕中心
        index++;
        if (index != 3)
        {
            target_ITEM[0].transform.parent.localPosition = new Vector3(index == 1 ? -43 : -113, -35, 0);
        }

        //设置目标值
        UpdateCollectNum();
    }

    public void UpdateCollectNum()
    {
    }

    //访问物件数据表
    private ModelItem GetModeItem(int id)
    {
        // Scans every item model in order and returns the first whose ID matches. If nothing
        // matches, it returns null, so callers must expect null.
        List<ModelItem> items = Singleton<DataManager>.Instance.GetModels<ModelItem>(TypeMode.item);
        foreach (ModelItem item in items)
        {
            if (item.ID == id)
            {
                return item;
            }
        }
        return null;
    }
}
