using UnityEngine;
using ZendeLix;

/// <summary>
/// 角色界面（Prefabs/suit/suit, startSuit）
/// </summary>
public class RoleItem : MonoBehaviour
{
	public static RoleItem Instance;

	/// <summary>
	/// 是否从商店打开
	/// </summary>
	public static bool IsShop = false;

	public ModelRole mModel;

	void Awake()
	{
		Instance = this;
	}

	public void buyRole()
	{
		// TODO issue 10
	}
}
