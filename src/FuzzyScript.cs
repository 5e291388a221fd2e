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

	public void BgPosBuyGoldBetweenShop(string from)
	{
		// TODO issue 9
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

	public void DefeatUIFuzzyBg()
	{
		// TODO issue 7
	}

	public void PowerFuzzy()
	{
		// TODO issue 8
	}

	/// <summary>
	/// 大厅体力不足：打开体力界面（界面自带模糊背景）
	/// </summary>
	public void PowerGameFuzy()
	{
		GameHallSceneCtrl.Instance.OpenStreng();
	}

	public void PowerReady()
	{
		// TODO issue 8
	}

	public void Prize()
	{
		// TODO issue 11
	}

	public void SignUIFuzzyBg()
	{
		// TODO issue 11
	}

	/// <summary>
	/// 系统设置：模糊背景，旁边打开设置界面
	/// </summary>
	public void SystemSetBg()
	{
		obj.SetActive(true);
		NGUITools.AddChild(obj.transform.parent.gameObject, Resources.Load("Prefabs/GameHall/SystemSetUI") as GameObject);
	}

	public void WinUIFuzzyBg()
	{
		// TODO issue 7
	}
}
