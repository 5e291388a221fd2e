/*
 * Shows the shared blurred background obj and opens the matching panel for a purchase, running out
 * of steps, failure, a win, power, settings, an exchange code or sign-in. Panels made under
 * obj.transform are children of the blur, so hiding obj hides them as well. The power panel in the
 * hall and the sign-in panel carry their own blur and leave obj alone. instance is set in Awake so
 * that other scripts can reach these calls.
 */
using UnityEngine;
using ZendeLix;

/// <summary>
/// 打开界面时的模糊背景和界面
/// </summary>
public class FuzzyScript : MonoBehaviour
{
	public static FuzzyScript instance;

	/// <summary>
	/// 模糊背景
	/// </summary>
	public GameObject obj;

	/// <summary>
	/// 再来一次的界面
	/// </summary>
	public GameObject Again;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// 从商店（套装）去买金币：打开购买金币界面（在模糊背景之上）
	/// </summary>
	public void BgPosBuyGoldBetweenShop(string from)
	{
		// Only "shop" as the origin opens the buy-gold panel; any other value does nothing.
		if (from == "shop")
		{
			GameHallSceneCtrl.Instance.OpenBuyGold();
		}
	}

	/// <summary>
	/// 购买服装或角色：打开模糊背景
	/// </summary>
	public void BuySuit()
	{
		obj.SetActive(true);
	}

	/// <summary>
	/// 步数用完：模糊背景，打开续命（买步数）界面
	/// </summary>
	public void DefeatFuzzy()
	{
		obj.SetActive(true);
		CreateObj.Instance.CreateObjByString(obj.transform, "Prefabs/Widgets/Prop");
	}

	/// <summary>
	/// 失败：模糊背景，模糊完成后打开失败界面
	/// </summary>
	public void DefeatUIFuzzyBg()
	{
		obj.SetActive(true);
		// The failure panel is not created here; PlayerInfo.OnFuzzySuccess continues the flow.
		PlayerInfo.GetInstence().OnFuzzySuccess(null);
	}

	/// <summary>
	/// 游戏中体力不足：模糊背景和体力界面
	/// </summary>
	public void PowerFuzzy()
	{
		obj.SetActive(true);
		GameHallSceneCtrl.Instance.OpenStreng();
	}

	/// <summary>
	/// 大厅体力不足：打开体力界面（界面自带模糊背景）
	/// </summary>
	public void PowerGameFuzy()
	{
		GameHallSceneCtrl.Instance.OpenStreng();
	}

	/// <summary>
	/// 体力够了：回到关卡界面
	/// </summary>
	public void PowerReady()
	{
		// The level panel may not have been created yet, and it is only reshown when it exists.
		if (GameHallSceneCtrl.Instance.m_gLevelRead != null)
		{
			GameHallSceneCtrl.Instance.m_gLevelRead.SetActive(true);
		}
	}

	/// <summary>
	/// 兑换码界面
	/// </summary>
	public void Prize()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(Camera.main.transform, "Prefabs/Prize/Prize");
	}

	/// <summary>
	/// 签到界面（界面自带模糊背景）
	/// </summary>
	public void SignUIFuzzyBg()
	{
		Singleton<CreateObj>.Instance.CreateObjByString(GameHallSceneCtrl.Instance.uiRoot, "Prefabs/SignPrefabs/SignUI");
	}

	/// <summary>
	/// 系统设置：模糊背景，旁边打开设置界面；关闭设置界面时关掉模糊背景
	/// </summary>
	public void SystemSetBg()
	{
		obj.SetActive(true);
		// The settings panel is added as a sibling of the blur, not a child, so it is not hidden
		// when obj is hidden.
		GameObject ui = NGUITools.AddChild(obj.transform.parent.gameObject, Resources.Load("Prefabs/GameHall/SystemSetUI") as GameObject);
		// This handler only hides the blur when the panel's CloseBtn is clicked.
		UIEventListener.Get(ui.transform.Find("CloseBtn").gameObject).onClick += delegate { obj.SetActive(false); };
	}

	/// <summary>
	/// 胜利：模糊背景，打开胜利界面（关数、分数、这一局的星星）
	/// </summary>
	public void WinUIFuzzyBg()
	{
		obj.SetActive(true);
		// Succeed is looked up in the children because it sits below the Win prefab's root.
		Succeed succeed = CreateObj.Instance.CreateObjByString(obj.transform, "Prefabs/Widgets/Win").GetComponentInChildren<Succeed>();
		succeed.SetLevel(PlayerInfo.GetInstence().CurLevelInfo.LevelID.ToString());
		succeed.SetScore(MainGameManager.instance.curLevelinfo.m_CountScore);
		// starLevel is the static that GameBgUI keeps updated while the score grows.
		succeed.XingxingLevel(GameBgUI.starLevel);
		succeed.dialog.GetComponent<TweenPosTool>().StartTween(false);
	}
}
