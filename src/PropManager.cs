/*
 * Singleton that looks up prop definitions and returns the props allowed in a level. Level lookups
 * reuse one shared dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZendeLix;

public class PropManager : Singleton<PropManager>
{
    private IDictionary<int, ModelProp> PropsPool;

    public PropManager()
    {
        // The field is always null in a new instance, so the constructor simply creates an empty
        // pool.
        if (PropsPool == null)
        {
            PropsPool = new Dictionary<int, ModelProp>();
        }
        else
        {
            PropsPool.Clear();
        }
    }

    /// <summary>
    /// 获取一个确定的道具
    /// </summary>
    /// <param name="mPropID"></param>
    /// <returns></returns>
    public ModelProp GetProp(int mPropID)
    {
        // Each call reads the prop model from DataManager table 113 by id, with no caching here.
        return DataManager.Instance.GetModel<ModelProp>(113, mPropID);
    }

    /// <summary>
    /// 获取当前关卡中允许携带的道具的类型
    /// </summary>
    /// <returns></returns>
    public IDictionary<int, ModelProp> GetCurLevelProps()
    {
        PlayerPlayLevelInfo mInfo = PlayerInfo.GetInstence().CurLevelInfo;
        return GetLevelProps(mInfo.LevelID);
    }

    /// <summary>
    /// 根据关卡ID获取当前关卡允许携带的道具
    /// </summary>
    /// <param name="mLevelID"></param>
    /// <returns></returns>
    public IDictionary<int, ModelProp> GetLevelProps(int mLevelID)
    {
        // The same dictionary instance is cleared and returned on every call. A reference kept by
        // an earlier caller is emptied too, and the result is empty for any level id.
        PropsPool.Clear();
        return PropsPool;
    }
}
