using UnityEngine;
using ZendeLix;

/// <summary>
/// 特效管理：特效表（ModelEffect）的ID对应特效预设
/// </summary>
public class GameEffectMgr : Singleton<GameEffectMgr>
{
	public delegate GameObject LoadBack(GameObject obj, int resid, Transform parent);

	/// <summary>
	/// 大厅的星空
	/// </summary>
	public GameObject xingkong;

	/// <summary>
	/// 大厅的彗星
	/// </summary>
	public GameObject comet;

	/// <summary>
	/// 特效预设
	/// </summary>
	public GameObject GetEffectObject(int resid)
	{
		ModelEffect me = DataManager.Instance.GetModel<ModelEffect>(116, resid);
		return me == null ? null : Resources.Load(me.Path) as GameObject;
	}

	/// <summary>
	/// 特效实例
	/// </summary>
	public GameObject GetEffectObj(int resid)
	{
		return (GameObject)Object.Instantiate(GetEffectObject(resid));
	}

	/// <summary>
	/// 在 parent 下创建特效，交给 back 摆放
	/// </summary>
	public GameObject GetObjById(int resid, Transform parent, LoadBack back)
	{
		GameObject obj = GetEffectObj(resid);
		obj.transform.parent = parent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		return back(obj, resid, parent);
	}
}
