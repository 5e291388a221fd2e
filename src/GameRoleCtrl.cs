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
		return 0; // TODO issue 10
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

	public void PlayComboSound(int index)
	{
		// TODO issue 4
	}

	public void Play(RoleManager.AniType type)
	{
		// TODO issue 4
	}
}
