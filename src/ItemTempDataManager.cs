/*
 * Caches copies of asset bundle objects under a caller-chosen key and looks up the json they hold;
 * LoadTemp must run for a key before GetJsonAsset finds anything under it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemTempDataManager : ZendeLix.Singleton<ItemTempDataManager> {

	public const string ITEM_TEMP_DATA = "ITEM_TEMP_DATA";

	Dictionary<string, Dictionary<string, BuildData>> m_dAllTempData = new Dictionary<string, Dictionary<string, BuildData>>();

	public void LoadTemp(string temp, AssetBundle bundle)
	{
		Dictionary<string, BuildData> subDic;
		// A key already loaded keeps its entries, so a repeat call ignores its bundle.
		if( !m_dAllTempData.TryGetValue(temp, out subDic))
		{
			subDic = new Dictionary<string, BuildData>();
			UnityEngine.Object[] tempObjs = bundle.LoadAll();
			foreach(UnityEngine.Object tempObj in tempObjs)
			{
				// On duplicate object names the first one wins.
				if(!subDic.ContainsKey(tempObj.name))
				{
					// An object that is not a BuildData is stored as null.
					BuildData tmp = UnityEngine.Object.Instantiate(tempObj) as BuildData;
					subDic.Add(tempObj.name, tmp);
				}
			}

			m_dAllTempData.Add(temp, subDic);
		}
	}

	public string GetJsonAsset(string temp, string name)
	{
		string tmpJson = null;
		BuildData de;
		Dictionary<string, BuildData> subDic;
		// Returns null when either the key or the name is missing.
		if(m_dAllTempData.TryGetValue(temp, out subDic)
			&& subDic.TryGetValue(name, out de))
		{
			tmpJson = de.json;
		}
		return tmpJson;
	}
}
