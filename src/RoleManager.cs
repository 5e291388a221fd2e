/*
 * Builds one RoleSuit per role model at construction, loading each role's saved string from
 * PlayerPrefs, and tracks the current role by ID. Other classes use it to cycle the current role,
 * check and unlock suits, queue or fetch the current suit's model resource through
 * ResourcesLoader, and persist all roles with SaveRole.
 */
using UnityEngine;
using ZendeLix;

using System.Collections.Generic;

/// <summary>
/// 角色和套装管理
/// </summary>
public class RoleManager : Singleton<RoleManager>
{
	/// <summary>
	/// 角色动画
	/// </summary>
	public enum AniType
	{
		shangcheng,
		shengli,
		shibai,
		liangji_2,
	}

	/// <summary>
	/// 角色存盘的键（值为 RoleSuit 写的 角色ID#是否拥有#皮肤1-皮肤2-）
	/// </summary>
	private const string SAVE_KEY = "role";

	public int CurRoleId;

	public List<string> AllRoleResPath = new List<string>();

	public Dictionary<int, RoleSuit> RoleSuits = new Dictionary<int, RoleSuit>();

	public RoleManager()
	{
		foreach (ModelRole model in DataManager.Instance.GetModels<ModelRole>((int)EDataModelID.Role))
		{
			if (RoleSuits.Count == 0)
			{
				// The first role read becomes the current role by default.
				CurRoleId = model.ID;
			}
			RoleSuit role = new RoleSuit(model);
			//没存过时要花钱的角色未拥有
			role.SetSaveDate(PlayerPrefs.GetString(SAVE_KEY + model.ID, model.ID + "#" + (model.Money > 0 ? 0 : 1) + "#"));
			RoleSuits.Add(model.ID, role);
			AllRoleResPath.Add(model.ResObj);
		}
	}

	public RoleSuit CurGameRole
	{
		get
		{
			RoleSuit role;
			RoleSuits.TryGetValue(CurRoleId, out role);
			return role;
		}
	}

	public string GetAniName(AniType type)
	{
		return type.ToString();
	}

	/// <summary>
	/// 当前角色是否穿着拥有的服装
	/// </summary>
	public bool HaveStartSuit()
	{
		// Expects the current role to exist, since CurGameRole is null otherwise.
		return CurGameRole.CurProperty != null && CurGameRole.HaveSeleSuit();
	}

	/// <summary>
	/// 是否有角色拥有这件服装
	/// </summary>
	public bool HaveSuit(int suitId)
	{
		foreach (RoleSuit role in RoleSuits.Values)
		{
			if (role.HaveSuit(suitId))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 切屏时排队加载当前角色穿的服装模型
	/// </summary>
	public void LoadRoleRes()
	{
		ResourcesLoader.Instance.AddWaitLoadResource("Animation", 0, CurGameRole.CurProperty.ResObj);
	}

	/// <summary>
	/// 模型资源：已加载的，否则直接加载
	/// </summary>
	public Object RoleObj(string path)
	{
		ResourceObject res = ResourcesLoader.Instance.GetResourceOfAssetPath(path);
		// Falls back to a direct Resources.Load when the path is not cached or its object is null.
		return res != null && res.ResObject != null ? res.ResObject : Resources.Load(path);
	}

	public void SaveRole()
	{
		foreach (KeyValuePair<int, RoleSuit> role in RoleSuits)
		{
			PlayerPrefs.SetString(SAVE_KEY + role.Key, role.Value.GetSaveDate);
		}
	}

	/// <summary>
	/// 选上一个角色
	/// </summary>
	public void SeleL()
	{
		Sele(-1);
	}

	/// <summary>
	/// 选下一个角色
	/// </summary>
	public void SeleR()
	{
		Sele(1);
	}

	private void Sele(int step)
	{
		List<int> ids = new List<int>(RoleSuits.Keys);
		// Wraps around: with IDs [1,2,3] and current 1, step -1 gives (0-1+3)%3=2, which selects
		// ID 3.
		CurRoleId = ids[(ids.IndexOf(CurRoleId) + step + ids.Count) % ids.Count];
	}

	/// <summary>
	/// 开始游戏的角色：当前角色已拥有
	/// </summary>
	public bool SetStartRole()
	{
		return CurGameRole != null && CurGameRole.HavePreson;
	}

	/// <summary>
	/// 解锁服装（商店购买或兑换得到）：给有这件服装的角色
	/// </summary>
	public void UnLockSuit(int suitId)
	{
		foreach (RoleSuit role in RoleSuits.Values)
		{
			if (role.ContainSuit(suitId))
			{
				role.UnLockSuit(suitId);
			}
		}
		SaveRole();
	}
}
