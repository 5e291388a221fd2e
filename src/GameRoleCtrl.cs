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

	/// <summary>
	/// 加上当前服装得分加成（百分比）后的得分
	/// </summary>
	public int GetScore(int score)
	{
		return score + score * Property.Score / 100;
	}

	/// <summary>
	/// 当前服装多给的银币（百分比）
	/// </summary>
	public int GetSilverCoin(int silver)
	{
		return silver * Property.SilverCoin / 100;
	}

	/// <summary>
	/// 当前服装过关多回复的体力
	/// </summary>
	public int GetRecoverBody()
	{
		return Property.RecoverBody;
	}

	/// <summary>
	/// 当前服装过关赠送的金币
	/// </summary>
	public int GetWinGold()
	{
		return Property.WinGold;
	}

	/// <summary>
	/// 在 parent 下创建穿着当前服装的角色
	/// </summary>
	public GameObject CreateCurRole(Transform parent)
	{
		GameObject role = RoleManager.Instance.CurGameRole.RoleObj(Property.ResObj);
		role.transform.parent = parent;
		return role;
	}

	public Texture GetSuitIcon()
	{
		return UITextureMgr.Instance.GetTexture(Property.SuitIcon);
	}

	/// <summary>
	/// 当前角色的服装属性
	/// </summary>
	private ModelSuitProperty Property
	{
		get
		{
			return RoleManager.Instance.CurGameRole.CurProperty;
		}
	}

	/// <summary>
	/// 连消时角色的语音：当前套装的第 index 个声音（没有就不播）
	/// </summary>
	public void PlayComboSound(int index)
	{
		int[] sounds = Property.Sound;
		if (sounds != null && index < sounds.Length)
		{
			PlaySoundManager.Instance.PlaySound(gameObject, sounds[index]);
		}
	}

	/// <summary>
	/// 角色（本物体下的模型）播放动画
	/// </summary>
	public void Play(RoleManager.AniType type)
	{
		RoleManager.Instance.CurGameRole.PlayAnim(gameObject, type);
	}
}
