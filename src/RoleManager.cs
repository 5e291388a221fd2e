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

	public int CurRoleId;

	public List<string> AllRoleResPath = new List<string>();

	public Dictionary<int, RoleSuit> RoleSuits = new Dictionary<int, RoleSuit>();

	public RoleManager()
	{
		foreach (ModelRole model in DataManager.Instance.GetModels<ModelRole>((int)EDataModelID.Role))
		{
			if (RoleSuits.Count == 0)
			{
				CurRoleId = model.ID;
			}
			RoleSuits.Add(model.ID, new RoleSuit(model));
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
		return CurGameRole.CurProperty != null && CurGameRole.HaveSeleSuit();
	}

	public bool HaveSuit(int suitId)
	{
		return false; // TODO issue 10
	}

	public void LoadRoleRes()
	{
		// TODO issue 10
	}

	public Object RoleObj(string path)
	{
		return null; // TODO issue 10
	}

	public void SaveRole()
	{
		// TODO issue 10
	}

	public void SeleL()
	{
		// TODO issue 10
	}

	public void SeleR()
	{
		// TODO issue 10
	}

	/// <summary>
	/// 开始游戏的角色：当前角色已拥有
	/// </summary>
	public bool SetStartRole()
	{
		return CurGameRole != null && CurGameRole.HavePreson;
	}

	public void UnLockSuit(int suitId)
	{
		// TODO issue 10
	}
}
