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
	public GameObject Again; // TODO issue 10

	void Awake()
	{
		instance = this;
	}

	public void BgPosBuyGoldBetweenShop(string from)
	{
		// TODO issue 9
	}

	public void BuySuit()
	{
		// TODO issue 10
	}

	public void DefeatFuzzy()
	{
		// TODO issue 4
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

	public void SystemSetBg()
	{
		// TODO issue 12
	}

	public void WinUIFuzzyBg()
	{
		// TODO issue 7
	}
}
