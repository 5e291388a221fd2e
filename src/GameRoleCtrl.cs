using UnityEngine;
using ZendeLix;

/// <summary>
/// 游戏中的角色：动画、套装加成
/// </summary>
public class GameRoleCtrl : MonoBehaviour
{
	public static GameRoleCtrl Instance;

	void Awake()
	{
		Instance = this;
	}

	public int GetScore(int score)
	{
		return score; // TODO issue 10: 当前套装的得分加成
	}

	public int GetSilverCoin(int silver)
	{
		return 0; // TODO issue 10
	}

	public int GetRecoverBody()
	{
		return 0; // TODO issue 10
	}

	public int GetWinGold()
	{
		return 0; // TODO issue 10
	}

	public GameObject CreateCurRole(Transform parent)
	{
		return null; // TODO issue 10
	}

	public Texture GetSuitIcon()
	{
		return null; // TODO issue 10
	}

	/// <summary>
	/// 连消时角色的语音：当前套装的第 index 个声音（没有就不播）
	/// </summary>
	public void PlayComboSound(int index)
	{
		RoleSuit role = RoleManager.Instance.CurGameRole;
		ModelSuitProperty property = role == null ? null : role.CurProperty;
		if (property != null && property.Sound != null && index < property.Sound.Length)
		{
			PlaySoundManager.Instance.PlaySound(gameObject, property.Sound[index]);
		}
	}

	/// <summary>
	/// 角色（本物体下的模型）播放动画
	/// </summary>
	public void Play(RoleManager.AniType type)
	{
		RoleSuit role = RoleManager.Instance.CurGameRole;
		if (role != null)
		{
			role.PlayAnim(gameObject, type);
		}
	}
}
