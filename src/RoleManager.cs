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

	public RoleSuit CurGameRole
	{
		get
		{
			return null; // TODO issue 10
		}
	}

	public string GetAniName(AniType type)
	{
		return type.ToString();
	}

	public bool HaveStartSuit()
	{
		return false; // TODO issue 10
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

	public bool SetStartRole()
	{
		return false; // TODO issue 10
	}

	public void UnLockSuit(int suitId)
	{
		// TODO issue 10
	}
}
